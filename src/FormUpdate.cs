/*
 * Runs the app's self-update. The constructor fills the labels from the local and remote
 * VE_VERSION and switches to fresh-install wording when the local version is zero. ButtonOK_Click
 * moves the Exhibition folder under Program.m_targetPath aside to $Exhibition, then downloads the
 * archive named in File_url into the executable's folder. The completion handler moves the folder
 * back and, on success, starts InstallThread on a worker thread. That thread extracts the archive
 * with 7za.exe, applies the delete and copy lists, cleans up, and reports back through InstallOK
 * or InstallNG on the UI thread. While the install runs, m_bUpdateNow blocks closing and timer1
 * advances a simulated progress bar.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace VR_Start
{
    /// <summary>
    /// 更新画面
    /// </summary>
    public partial class FormUpdate : System.Windows.Forms.Form
    {
        /// <summary>
        /// サーバーにあるバージョン情報
        /// </summary>
        private VE_VERSION m_vRemote;

        /// <summary>
        /// 現在のバージョン情報
        /// </summary>
        private VE_VERSION m_vLocal;

        /// <summary>
        /// 更新中フラグ
        /// </summary>
        private bool m_bUpdateNow = false;

        /// <summary>
        /// Simulated install progress advanced by timer1_Tick. ButtonOK_Click resets it to 0, so
        /// the bar restarts from 0 after the download has filled it.
        /// </summary>
        private int m_timerProgressPercentage = 0;

        /// <summary>
        /// Set when restoring the Exhibition folder fails after a download and the app is exiting.
        /// FormUpdate_FormClosed then skips a second restore attempt and a second error box.
        /// </summary>
        bool m_RenameErrorFlag = false;

        /// <summary>
        /// 画面更新用デリゲートプロシージャ
        /// </summary>
        public delegate void DelegateNoParam();
        /// <summary>
        /// Lets ShowException call itself back on the UI thread from InstallThread through Invoke,
        /// with both arguments.
        /// </summary>
        private delegate void DelegateShowException(string title, Exception ex);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="vRemote"></param>
        /// <param name="vLocal"></param>
        public FormUpdate(VE_VERSION vRemote, VE_VERSION vLocal)
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            Program.LogSave("FormUpdate");

            //
            // 日本語化
            //
            this.label_update_msg.Text = Program.GetVRStartIni("msg23", "新しいバージョンがあります");
            this.label_now_version_title.Text = Program.GetVRStartIni("msg24", "現在のバージョン");
            this.label_new_version_title.Text = Program.GetVRStartIni("msg25", "新しいバージョン");
            this.label_update_confirm.Text = Program.GetVRStartIni("msg26", "更新しますか？");
            this.label_progress.Text = "";

            //
            // バージョンと説明文
            //
            this.label_now_version.Text = vLocal.Version;
            this.label_new_version.Text = vRemote.Version;

            // The remote version supplies the download URL and the four file and folder lists used
            // by UpdateFiles. The local version is read again in ButtonCancel_Click to choose
            // between exiting and closing.
            m_vRemote = vRemote;
            m_vLocal = vLocal;

            //
            // 新規にインストールする場合は、それ用にメッセージを設定しなおす。
            //
            if (Program.IsVersionZero(vLocal))
            {
                // A zero local version means nothing is installed yet. The version comparison is
                // hidden, the confirm text is cleared, and the buttons read OK and Cancel; Cancel
                // then exits the application.
                this.label_update_msg.Text = Program.GetVRStartIni("msg20", "バーチャル展示アプリの本体をダウンロードします。(msg20)");
                this.label_now_version_title.Visible = false;
                this.label_new_version_title.Visible = false;
                this.label_update_confirm.Text = "";
                this.label_now_version.Visible = false;
                this.label_new_version.Visible = false;
                this.ButtonOK.Text = "OK";
                this.ButtonCancel.Text = "Cancel";
            }
        }

        /// <summary>
        /// 展示ルームフォルダのリネーム処理
        /// </summary>
        /// <returns></returns>
        bool renameExhibitionFolder()
        {
            // Returns true only when Exhibition ends up renamed to $Exhibition. Any exception
            // returns false, including Directory.Move failing because $Exhibition already exists.
            // ButtonOK_Click then refuses to download.
            bool bRetValue = false;

            string sSrcFolder = Path.Combine(Program.m_targetPath, "Exhibition");
            string sDestFolder = Path.Combine(Program.m_targetPath, "$Exhibition");

            try
            {
                // A missing Exhibition folder is made first, so the download and install go on.
                Directory.CreateDirectory(sSrcFolder);
                // CreateDirectory does nothing when the folder already exists, so this move always
                // has a source to act on.
                Directory.Move(sSrcFolder, sDestFolder);
                bRetValue = true;
            }
            catch
            {

            }

            return bRetValue;
        }

        bool backExhibitionFolder()
        {
            bool bRetValue = false;

            string sSrcFolder = Path.Combine(Program.m_targetPath, "$Exhibition");
            string sDestFolder = Path.Combine(Program.m_targetPath, "Exhibition");

            // Returns true with nothing to do when Exhibition is already back or $Exhibition is
            // absent. This makes repeated calls harmless, for example from both the download
            // completion and FormUpdate_FormClosed.
            if (Directory.Exists(sDestFolder) || !Directory.Exists(sSrcFolder))
            {
                return true;
            }
            try
            {
                Directory.Move(sSrcFolder, sDestFolder);
                bRetValue = true;
            }
            catch
            {

            }
            return bRetValue;
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Ignores the click once a download or install has disabled the button.
            if( ButtonOK.Enabled == false ) return;

            // The folder is set aside before anything is downloaded. If that fails, the form stays
            // in its initial state with a failure message, and no download starts.
            if (renameExhibitionFolder() == false)
            {
                this.label_update_confirm.Text = Program.GetVRStartIni("msg27", "更新できません");
                return;
            }

            // Both buttons stay disabled until the download fails, the install fails, or the form
            // closes. This keeps a second download or a cancel from starting mid-update.
            m_timerProgressPercentage = 0;
            ButtonCancel.Enabled = false;
            ButtonOK.Enabled = false;

            // ここからファイルのダウンロード

            //ダウンロードするファイルのURI
            string url = m_vRemote.File_url;

            //保存先のフォルダ
            string saveFolderPath = Path.GetDirectoryName(Application.ExecutablePath);
            
            //保存先のファイル名を決める
            string saveFileName = Path.Combine(saveFolderPath, Path.GetFileName(m_vRemote.File_url));


            //ダウンロードするファイルのURI
            System.Uri data_url = new System.Uri(url);


            //async
            System.Net.WebClient web = new System.Net.WebClient();
            // The WebClient is started from the UI thread, so its event-based async callbacks
            // arrive on that thread. The handlers therefore update controls directly.
            web.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(DownloadClient_DownloadProgressChanged);
            web.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(DownloadClient_DownloadFileCompleted);
            this.label_update_confirm.Text = Program.GetVRStartIni("msg28", "しばらくお待ちください");
            this.label_progress.Text = Program.GetVRStartIni("msg29", "ダウンロード中");
            // The target file name is the last path segment of File_url, saved beside the
            // executable. InstallThread and the failure cleanup rebuild exactly the same path, so
            // the three must stay in step.
            web.DownloadFileAsync(data_url, saveFileName);
        }

        /// <summary>
        /// DLイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownloadClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // 1048576 is 1024×1024, so the values show whole mebibytes rounded by F0. For example,
            // 52428800 of 104857600 bytes displays as 50/100 MB.
            string byteTotal = (e.TotalBytesToReceive / 1048576f).ToString("F0");
            string byteReceived = (e.BytesReceived / 1048576f).ToString("F0");

            progressBar1.Value = e.ProgressPercentage;
            label_progress.Text = Program.GetVRStartIni("msg29", "ダウンロード中") + "( " + byteReceived + "/"+byteTotal+" MB)";
        }

        /// <summary>
        /// DL処理完了後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownloadClient_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            ((WebClient)sender).Dispose();

            // The Exhibition folder is restored before the result is checked, so it comes back
            // whether the download succeeded, failed or was cancelled.
            if (backExhibitionFolder() == false)
            {
                //error show to user
                string sMsg = Program.GetVRStartIni("msg31", "フォルダのリネームに失敗しました");
                MessageBox.Show(this, sMsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                //next run FormClose
                m_RenameErrorFlag = true;
                // If the restore fails, the app exits instead of installing, so files are not
                // updated while the folder is still named $Exhibition.
                Application.Exit();
                return;
            }

            // On failure the partial file is removed and both buttons are re-enabled. A retry
            // repeats the rename and the whole download.
            if (e.Cancelled == true || e.Error != null)
            {
                //
                // ゴミファイルが残ってたら削除
                //
                string saveFileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Path.GetFileName(m_vRemote.File_url));

                if (File.Exists(saveFileName))
                {
                    File.Delete(saveFileName);
                }

                this.label_update_confirm.Text = Program.GetVRStartIni("msg30", "ダウンロードに失敗しました");
                this.label_progress.Text = "";
                ButtonCancel.Enabled = true;
                ButtonOK.Enabled = true;

            }
            else
            {
                //=====================================================
                // ダウンロード完了したので、以下解凍とコピー作業開始
                //=====================================================

                this.label_progress.Text = Program.GetVRStartIni("msg32", "更新中");

                // Extraction and copying block, so they run on their own thread. InstallThread
                // reports back only through InstallOK, InstallNG and ShowException, which marshal
                // to the UI thread.
                Thread thread = new Thread(this.InstallThread);
                thread.Start();

                // timer1 ticks every 500 ms and fills the bar toward 90% while the worker runs.
                // InstallOK or InstallNG stop it.
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// インストール完了処理
        /// </summary>
        private void InstallOK()
        {
            if (this.InvokeRequired)
            {
                // Invoke is synchronous, so the worker thread waits here until the message box
                // below is dismissed.
                this.Invoke(new DelegateNoParam(this.InstallOK));
            }
            else
            {
                timer1.Enabled = false;

                //
                // 日本語化
                //
                this.label_update_confirm.Text = "";
                this.label_progress.Text = Program.GetVRStartIni("msg34", "更新完了");
                this.progressBar1.Value = 100;

                // TopMost keeps the form and its message box in front after a long install. Either
                // answer sets DialogResult, which ends the form when it is shown modally.
                this.TopMost = true;
                if (DialogResult.OK == MessageBox.Show( 
                    this, Program.GetVRStartIni("msg22", "セットアップ成功"), 
                    this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }


            }
        }

        /// <summary>
        /// インストール完了処理
        /// </summary>
        private void InstallNG()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateNoParam(this.InstallNG));
            }
            else
            {
                timer1.Enabled = false;

                //
                // 日本語化
                //
                this.label_update_confirm.Text = Program.GetVRStartIni("msg33", "更新に失敗しました");
                this.label_progress.Text = "";
                ButtonCancel.Enabled = true;
                ButtonOK.Enabled = true;
            }
        }

        /// <summary>
        /// フォルダのコピー
        /// </summary>
        /// <param name="sourceDirName"></param>
        /// <param name="destDirName"></param>
        /// <param name="copySubDirs"></param>
        private static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            //
            // 以下リファレンスから丸コピー
            // https://msdn.microsoft.com/ja-jp/library/bb762914.aspx
            //
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);

            if (!dir.Exists)
            {
                // Thrown here and at any failed copy. Callers in UpdateFiles catch it and report
                // the whole update as failed.
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                    + sourceDirName);
            }

            // The subdirectory list is taken before the destination is created or filled. The
            // later recursion works only from this snapshot.
            DirectoryInfo[] dirs = dir.GetDirectories();
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                string temppath = Path.Combine(destDirName, file.Name);

                //
                // 前もってファイルをReadonlyにすると、更新できなくなるので、
                // 更新できるように設定しなおす
                //
                if ( File.Exists(temppath))
                {
                    // CopyTo with overwrite fails on a read-only target, so the target's
                    // attributes are reset to Normal first. This also clears other attributes such
                    // as hidden.
                    File.SetAttributes(temppath, FileAttributes.Normal);
                }

                //
                // ここで上書きコピー
                //
                file.CopyTo(temppath, true);
            }

            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                }
            }
        }

        /// <summary>
        /// ファイルの更新
        /// </summary>
        /// <param name="path">解凍先のフォルダ名</param>
        /// <returns></returns>
        private bool UpdateFiles(string path)
        {
            bool bRetValue = false;
            try
            {
                string[] sDirectories = Directory.GetDirectories(path);

                //
                // ここでフォルダが1つしかない場合は、それも含めたパスを作成する
                //
                if (sDirectories.Length == 1)
                {
                    // GetDirectories returns full paths, and Path.Combine returns its second
                    // argument when that is rooted. So source is the single top-level folder
                    // inside the extract folder, and list entries are resolved against it.
                    string source = Path.Combine(path, sDirectories[0]);
                    string destFolder = Program.m_targetPath;

                    //
                    // 削除ファイルの削除
                    //
                    for (int i = 0; i < m_vRemote.Delete_files.Length; i++)
                    {
                        string fileName = Path.Combine(destFolder, m_vRemote.Delete_files[i]);
                        // Each entry is a path relative to m_targetPath. Entries that resolve
                        // outside it, or do not exist, are skipped silently.
                        if (IsInsideFolder(destFolder, fileName) && File.Exists(fileName))
                        {
                            File.Delete(fileName);
                        }
                    }

                    //
                    // 削除フォルダの削除
                    //
                    for (int i = 0; i < m_vRemote.Delete_folders.Length; i++)
                    {
                        string folderName = Path.Combine(destFolder, m_vRemote.Delete_folders[i]);
                        if (IsInsideFolder(destFolder, folderName) && Directory.Exists(folderName))
                        {
                            Directory.Delete(folderName,true);
                        }
                    }

                    //
                    // ファイルのコピー
                    //
                    for (int i = 0; i < m_vRemote.Copy_files.Length; i++)
                    {
                        string sourceFileName = Path.Combine(source, m_vRemote.Copy_files[i]);
                        string destFileName = Path.Combine(destFolder, m_vRemote.Copy_files[i]);
                        
                        // Copy entries must resolve inside both the extracted source and the
                        // target. Missing source files are skipped rather than treated as errors.
                        if (IsInsideFolder(source, sourceFileName) && IsInsideFolder(destFolder, destFileName) && File.Exists(sourceFileName))
                        {
                            // 更新できるように設定しなおす
                            if (File.Exists(destFileName))
                            {
                                File.SetAttributes(destFileName, FileAttributes.Normal);
                            }
                            //ここで上書き
                            File.Copy(sourceFileName, destFileName, true);
                        }
                    }

                    //
                    // フォルダのコピー
                    //
                    for (int i = 0; i < m_vRemote.Copy_folders.Length; i++)
                    {
                        string sourceFolderName = Path.Combine(source, m_vRemote.Copy_folders[i]);
                        string saveFolderName = Path.Combine(destFolder, m_vRemote.Copy_folders[i]);

                        if( IsInsideFolder(source, sourceFolderName) && IsInsideFolder(destFolder, saveFolderName) && Directory.Exists(sourceFolderName) )
                        {
                            DirectoryCopy(sourceFolderName, saveFolderName, true);
                        }
                    }

                    // Reached only when every list was processed without an exception. An
                    // exception partway leaves earlier deletes and copies applied and returns
                    // false. A null list also throws and ends here as false.
                    bRetValue = true;
                }
            }
            catch
            {

            }

            return bRetValue;
        }

        /// <summary>
        /// パスが指定フォルダの中にあるかどうか
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            // Both paths are made absolute and stripped of trailing separators before comparing,
            // and an empty base means the current directory. For example, with base C:\App, the
            // path C:\App\..\Other\x becomes C:\Other\x and is rejected.
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string full = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            // The separator is appended before the prefix test so a sibling is rejected. For
            // example, C:\AppData\x starts with C:\App but not with C:\App\, so it returns false.
            // Comparison ignores case.
            return string.Equals(full, root, StringComparison.OrdinalIgnoreCase)
                || full.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 指定した圧縮ファイルを解凍する。
        /// </summary>
        /// <param name="sourceArchiveFileName">解凍する圧縮ファイル名</param>
        /// <param name="destinationDirectoryName">解凍する場所</param>
        /// <remarks>
        /// 必ずdestinationDirectoryNameで指定した場所に解凍される
        /// </remarks>
        private bool myExtract(string sourceArchiveFileName, string destinationDirectoryName)
        {
            //
            // 引数を作る
            //
            ProcessStartInfo psInfo = new ProcessStartInfo();
            psInfo.FileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "7za.exe");
            // Builds the 7-Zip command line: x extracts with full paths, -y answers yes to all
            // prompts, and -o sets the output folder. Both paths are quoted so spaces in them are
            // passed through intact.
            psInfo.Arguments = "x -y \"-o" + destinationDirectoryName + "\" \"" + sourceArchiveFileName + "\"";
            
            psInfo.CreateNoWindow = true;
            psInfo.UseShellExecute = false;


            //起動
            using (Process p = System.Diagnostics.Process.Start(psInfo))
            {
                //
                // 起動したので終了を待つ
                //
                p.WaitForExit();

                // Blocks until the extractor exits. Only exit code 0 counts as success. If 7za.exe
                // cannot be started, Process.Start throws to the caller.
                return (p.ExitCode == 0);
            }
        }

        /// <summary>
        /// ディレクトリを削除する。ついでに読込み専用も解除する。
        /// </summary>
        /// <param name="dir"></param>
        private void DeleteDirectoryWithReadOnlyFile(string dir)
        {
            var dirInfo = new DirectoryInfo(dir);

            
            RemoveReadonlyAttribute(dirInfo);

            // ディレクトリの削除
            dirInfo.Delete(true);
        }


        /// <summary>
        /// 読込み専用解除
        /// </summary>
        /// <param name="dirInfo"></param>
        private void RemoveReadonlyAttribute(DirectoryInfo dirInfo)
        {
            // ファイルの読み込み専用属性を解除
            if ((dirInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                // Resetting to Normal clears the read-only flag along with every other attribute,
                // so the recursive Delete that follows does not fail on read-only entries.
                dirInfo.Attributes = FileAttributes.Normal;
            }

            // ファイル
            foreach (var fileInfo in dirInfo.GetFiles())
            {
                if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    fileInfo.Attributes = FileAttributes.Normal;
                }
            }

            // ディレクトリに対して再帰
            foreach (var directoryInfo in dirInfo.GetDirectories())
            {
                RemoveReadonlyAttribute(directoryInfo);
            }
        }

        /// <summary>
        /// エラー内容表示
        /// エラーが発生すれば表示するが、終了しない。
        /// </summary>
        /// <param name="title"></param>
        /// <param name="ex"></param>
        private void ShowException(string title, Exception ex)
        {
            if (this.InvokeRequired)
            {
                // Called from InstallThread, which blocks until the user closes the error box.
                // Installation then continues.
                this.Invoke(new DelegateShowException(ShowException), title, ex);
            }
            else
            {
                MessageBox.Show(this, title + "\n\n" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// ワイルドカードでファイルを削除する。
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="wildcard"></param>
        private void myDeleteFilesWithWildcard(string folder, string wildcard)
        {
            // Only the executable's own folder is searched. ToArray collects the matches before
            // any deletion.
            string[] files = System.IO.Directory.EnumerateFiles
                (folder, wildcard, System.IO.SearchOption.TopDirectoryOnly).ToArray();

            foreach(string file in files)
            {
                System.IO.File.Delete(file);
            }
        }

        /// <summary>
        /// インストール処理本体
        /// </summary>
        private void InstallThread()
        {
            bool bResult = false;

            //
            // 解凍する対象の圧縮ファイル
            //
            string targetZipFile;
            string targetFolder;

            //
            // 対象ファイルの設定
            targetFolder = Path.GetDirectoryName(Application.ExecutablePath);
            // The archive is the file ButtonOK_Click downloaded. It is extracted into an extract
            // subfolder beside the executable, then copied to Program.m_targetPath by UpdateFiles.
            targetZipFile = Path.Combine(targetFolder, Path.GetFileName(m_vRemote.File_url));

            //==================================================
            // 解凍先
            //==================================================

            //実行したアプリケーションと同所に解凍フォルダーをつくる

            //
            // 今回は解凍してからコピーする方針になったので
            // 解凍先のフォルダは「実行したアプリケーションのフォルダ」直下に「extract」フォルダを作ったのち使用することにします
            targetFolder = Path.Combine(targetFolder, "extract");

            //
            // すでに解凍先が存在しているならフォルダ削除
            // ここでもし削除に失敗すれば、もう一度実行し直すしかない
            //
            if (Directory.Exists(targetFolder))
            {
                // A leftover extract folder is removed first, so no stale files reach UpdateFiles.
                // If removal fails, the error is shown and extraction is still attempted.
                try
                {
                    DeleteDirectoryWithReadOnlyFile(targetFolder);

                }
                catch (Exception ex)
                {
                    ShowException("更新用フォルダの削除でエラーが発生しました。", ex);
                }
            }

            //
            // 以降インストール中はフォームを閉じさせないようにしたいので、復帰できない
            //
            m_bUpdateNow = true;

            //
            // 解凍処理
            //
            try
            {
                //解凍
                if (myExtract(targetZipFile,targetFolder))
                {
                    // UpdateFiles runs only when extraction returned exit code 0. Any exception
                    // here leaves bResult false and leads to InstallNG.
                    bResult = UpdateFiles(targetFolder);
                }
            }
            catch
            {
                //omit
            }

            //
            // 解凍用フォルダの削除
            //
            try
            {
                if (Directory.Exists(targetFolder))
                {
                    DeleteDirectoryWithReadOnlyFile(targetFolder);
                }

                //
                // ダウンロード用のアーカイブファイルの削除
                //
                string entryPath = Path.GetDirectoryName(Application.ExecutablePath);

                // Removes every .7z and .zip file in the executable's folder, not only the one
                // just downloaded. This runs whether or not the install succeeded.
                myDeleteFilesWithWildcard(entryPath, "*.7z");
                myDeleteFilesWithWildcard(entryPath, "*.zip");

            }
            catch(Exception ex)
            {
                ShowException("更新用ファイルの削除でエラーが発生しました。", ex);
            }

            //
            // 解凍完了
            //

            //
            // ここから先はフォームを閉じても良くなるようにしたい
            //
            m_bUpdateNow = false;

            // Both outcomes come after m_bUpdateNow is cleared, so the form can close once the
            // dialog or failure state appears.
            if (bResult)
            {
                //
                // インストール完了処理
                //
                InstallOK();
            }
            else
            {
                InstallNG();
            }
        }

        /// <summary>
        /// キャンセルボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            //
            // インストールしていなかったらキャンセルはアプリケーションの終了とする
            //
            if (Program.IsVersionZero(m_vLocal))
            {
                // With nothing installed there is nothing to launch, so cancelling ends the whole
                // application.
                Application.Exit();
            }
            else
            {
                if (ButtonCancel.Enabled == false) return;

                ButtonCancel.Enabled = false;

                // Declining an update still returns OK, so the caller goes on with the current
                // version.
                DialogResult = DialogResult.OK;

            }
        }




        /// <summary>
        /// 画面を閉じようとした時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Blocks closing by any route, including Application.Exit, while InstallThread is
            // between extraction and cleanup.
            if (m_bUpdateNow)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 画面を閉じた時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormUpdate_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Restores Exhibition if it was left set aside. When the folder is already in place,
            // backExhibitionFolder returns true and nothing is shown.
            if (!m_RenameErrorFlag)
            {
                if (backExhibitionFolder() == false)
                {
                    //error show to user
                    string sMsg = Program.GetVRStartIni("msg31", "フォルダのリネームに失敗しました");
                    MessageBox.Show(this, sMsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            Program.LogSave("FormUpdate_FormClosed");
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (m_timerProgressPercentage <= 90)
            {
                // The value is written and then incremented, so the bar steps 0, 1 … 90 and stops
                // at 90 after about 45 seconds at 500 ms ticks. InstallOK sets the final 100.
                this.progressBar1.Value = m_timerProgressPercentage++;
            }
        }
    }
}
