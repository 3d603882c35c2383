using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace VR_Start
{
    /// <summary>
    /// 会場データの事前ダウンロード画面。終わったら展示アプリを起動して閉じる。
    /// </summary>
    public partial class FormDownload : System.Windows.Forms.Form
    {
        /// <summary>
        /// ダウンロード中フラグ
        /// </summary>
        private bool m_bDownloadNow = true;

        public delegate void DelegateNoParam();
        private delegate void DelegateProgress(int done, int total);

        public FormDownload()
        {
            InitializeComponent();

            Program.LogSave("FormDownload");

            this.label_progress.Text = Program.GetVRStartIni("msg29", "ダウンロード中");
        }

        private void FormDownload_Shown(object sender, EventArgs e)
        {
            Thread thread = new Thread(this.DownloadThread);
            thread.Start();
        }

        /// <summary>
        /// キューに積まれたファイルを順にダウンロードする。フォルダのファイルが全部揃った時だけ
        /// updated_at を記録するので、失敗したフォルダは次回の起動でもう一度ダウンロードされる。
        /// </summary>
        private void DownloadThread()
        {
            int total = 0;
            foreach (DOWNLOAD_FILES dd in Program.m_downloadFilesList)
            {
                total += dd.downloadFileList.Count;
            }

            int done = 0;
            using (WebClient wc = new WebClient())
            {
                foreach (DOWNLOAD_FILES dd in Program.m_downloadFilesList)
                {
                    bool bFolderOK = true;
                    foreach (DOWNLOAD_FILE d in dd.downloadFileList)
                    {
                        try
                        {
                            Directory.CreateDirectory(dd.path);
                            wc.DownloadFile(new Uri(d.uri), Path.Combine(dd.path, d.fileName));
                        }
                        catch (Exception ex)
                        {
                            bFolderOK = false;
                            Program.LogSave(d.uri + " のダウンロードに失敗しました(" + ex.Message + ")");
                        }
                        done++;
                        ShowProgress(done, total);
                    }
                    if (bFolderOK)
                    {
                        try
                        {
                            Program.WriteUpdated_at(dd.path, dd.updated_at);
                        }
                        catch (Exception ex)
                        {
                            Program.LogSave(dd.path + " の updated_at 保存に失敗しました(" + ex.Message + ")");
                        }
                    }
                }
            }

            DownloadOK();
        }

        private void ShowProgress(int done, int total)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateProgress(ShowProgress), done, total);
                return;
            }
            this.progressBar1.Value = (total == 0) ? 100 : done * 100 / total;
            this.label_progress.Text = Program.GetVRStartIni("msg29", "ダウンロード中") + "( " + done.ToString() + "/" + total.ToString() + " )";
        }

        /// <summary>
        /// 展示アプリを起動して閉じる
        /// </summary>
        private void DownloadOK()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateNoParam(DownloadOK));
                return;
            }

            m_bDownloadNow = false;
            this.progressBar1.Value = 100;

            string exhibitionFolder = Path.Combine(Program.m_targetPath, "Exhibition");
            try
            {
                ProcessStartInfo psInfo = new ProcessStartInfo();
                psInfo.FileName = Path.Combine(exhibitionFolder, "VirtualExhibition.exe");
                psInfo.WorkingDirectory = exhibitionFolder;
                Process.Start(psInfo);
            }
            catch (Exception ex)
            {
                Program.LogSave("VirtualExhibition.exe の起動に失敗しました(" + ex.Message + ")");
                MessageBox.Show(this, "VirtualExhibition.exe の起動に失敗しました" + "\n\n" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.Close();
        }

        private void FormDownload_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_bDownloadNow)
            {
                e.Cancel = true;
            }
        }

        private void FormDownload_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.LogSave("FormDownload_FormClosed");
        }
    }
}
