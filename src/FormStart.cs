/*
 * Shows a progress window while a worker thread creates a folder named after the executable under
 * LocalApplicationData. The worker copies the running executable there as VR_Start.exe, along with
 * 7za.exe, Newtonsoft.Json.dll and VR_Start.ini from the executable's Exhibition folder. It then
 * launches the copy, passing the original directory as its argument. The worker reports back
 * through StartOK or StartNG, which marshal onto the UI thread. m_bStartNow makes FormClosing
 * refuse every close until one of them clears it just before calling Close.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace VR_Start
{
    public partial class FormStart : Form
    {
        /// <summary>
        /// True while the worker runs; only StartOK, and StartNG with bClose true, set it to false.
        /// </summary>
        private bool m_bStartNow = true;

        public FormStart()
        {
            InitializeComponent();

            Program.LogSave("FormStart");
        }

        private void FormStart_Load(object sender, EventArgs e)
        {
            label_progress.Text = "起動中";
            // A foreground thread, so the process does not exit before the worker finishes even if
            // the window is gone.
            Thread th = new Thread(StartThread);
            th.Start();
        }
        public delegate void DelegateNoParam();
        private void StartOK()
        {
            // Invoke runs this method again on the UI thread and blocks the worker until it
            // returns.
            if (this.InvokeRequired)
            {
                Invoke(new DelegateNoParam(StartOK));
                return;
            }

            // Must be cleared before Close, or FormClosing would cancel the close.
            m_bStartNow = false;
            this.Close();
        }
        public delegate void DelegateStartNG(string msg, System.Exception ex, bool bClose);
        /// <summary>
        /// ex must be non-null because its Message is logged and shown; every shown caller passes a
        /// caught exception and bClose true.
        /// </summary>
        private void StartNG(string msg, System.Exception ex, bool bClose)
        {
            if (this.InvokeRequired)
            {
                Invoke(new DelegateStartNG(StartNG), msg, ex, bClose);
                return;
            }

            Program.LogSave(msg + "(" + ex.Message + ")");
            MessageBox.Show(null, msg + "\n\n" + ex.Message, "VR Start", MessageBoxButtons.OK, MessageBoxIcon.Error);
            if (bClose)
            {
                m_bStartNow = false;
                this.Close();
            }
        }

        private void StartThread()
        {
            //展開先のフォルダーを作る
            string dir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // For an executable named VR_Start.exe this gives LocalApplicationData\VR_Start;
            // CreateDirectory does nothing if the folder exists.
            dir = Path.Combine(dir, Path.GetFileNameWithoutExtension(Application.ExecutablePath));
            Directory.CreateDirectory(dir);

            //実行ファイルをコピー
            string srcExe = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Path.GetFileName(Application.ExecutablePath));
            string destExe = Path.Combine(dir, "VR_Start.exe");
            bool start_continue = true;
            try
            { 
                // Attributes are reset first so that a read-only copy can still be deleted.
                if (File.Exists(destExe))
                {
                    File.SetAttributes(destExe, FileAttributes.Normal);
                    File.Delete(destExe);
                }
            }
            catch (System.Exception e)
            {
                Program.LogSave($"{destExe} の削除に失敗しました({e.Message})");
                // A failed delete is only logged: the copy is skipped and startup goes on with
                // whatever file is already at destExe.
                start_continue = false;
            }
            if (start_continue)
            {
                try
                {
                    File.Copy(srcExe, destExe, true);
                }
                catch (System.Exception e)
                {
                    StartNG($"{srcExe} のコピーに失敗しました", e, true);
                    return;
                }
            }

            //Exhibition ディレクトリからファイルをコピー
            string exeDir = Path.GetDirectoryName(Application.ExecutablePath);
            string srcFile, destFile;

            //7za.exe
            srcFile = Path.Combine(exeDir, "Exhibition", "7za.exe");
            destFile = Path.Combine(dir, "7za.exe");
            try
            {
                File.Copy(srcFile, destFile, true);
            }
            catch (System.Exception e)
            {
                //他のVR_Start がコピー中にアクセスして失敗する事がある
                //エラー無視して先に進む(ダメならコピー処理で問題が発生するでしょ)
                if (File.Exists(destFile) == false)
                {
                    StartNG(srcFile + " のコピーに失敗しました", e, true);
                    return;
                }
            }

            //Newtonsoft.Json.dll
            srcFile = Path.Combine(exeDir, "Exhibition", "Newtonsoft.Json.dll");
            destFile = Path.Combine(dir, "Newtonsoft.Json.dll");
            try
            {
                File.Copy(srcFile, destFile, true);
            }
            catch (System.Exception e)
            {
                //他のVR_Start がコピー中にアクセスして失敗する事がある
                //エラー無視して先に進む(ダメならコピー処理で問題が発生するでしょ)
                if (File.Exists(destFile) == false)
                {
                    StartNG(srcFile + " のコピーに失敗しました", e, true);
                    return;
                }
            }

            //VR_Start.ini
            srcFile = Path.Combine(exeDir, "Exhibition", "VR_Start.ini");
            destFile = Path.Combine(dir, "VR_Start.ini");
            try
            {
                // Unlike the two files above, any failure here aborts startup even if an older
                // copy exists; the attribute reset lets a read-only copy be overwritten.
                if (File.Exists(destFile))
                {
                    File.SetAttributes(destFile, FileAttributes.Normal);
                }
                File.Copy(srcFile, destFile, true);
            }
            catch (System.Exception e)
            {
                StartNG(srcFile + " のコピーに失敗しました", e, true);
                return;
            }

            // 実行ファイル再起動
            try
            {
                Process ps = new Process();
                ps.StartInfo.FileName = destExe;
                ps.StartInfo.WorkingDirectory = dir;
                // The directory is wrapped in quotes as one argument.
                ps.StartInfo.Arguments = "\"" + Path.GetDirectoryName(Application.ExecutablePath) + "\"";
                // A trailing backslash would escape the closing quote. For example, root directory
                // C:\ becomes "C:\\", which the standard argument parsing reads back as C:\.
                ps.StartInfo.Arguments = ps.StartInfo.Arguments.Replace("\\\"", "\\\\\"");
                ps.Start();
                // Dispose releases only this Process object; the launched program keeps running.
                ps.Dispose();
            }
            catch (System.Exception e)
            {
                StartNG(destExe + " の起動に失敗しました", e, true);
                return;
            }

            StartOK();
        }

        private void FormStart_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_bStartNow)
            {
                //リセットされる事を嫌って起動中は画面を閉じさせない
                e.Cancel=true;
            }
        }

        private void FormStart_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Logged after the window has closed, on either the success or the failure path.
            Program.LogSave("FormStart_FormClosed");
        }
    }
}
