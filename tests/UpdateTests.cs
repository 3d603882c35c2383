/*
 * Drives the update step through the real forms on a UI thread and then checks the files, the
 * saved version and the messages the user sees. Each test builds a temporary distribution folder
 * with Dist and a UI thread with Ui; the using blocks dispose both when the test ends. Tests that
 * start from FormVRStart enter the EntryTests code and e-mail and then wait for FormUpdate. Other
 * tests build FormUpdate directly from a remote and a local VE_VERSION, or call its private
 * methods by name through Ui.Invoke. The ApiServer fixture serves the version data and the
 * archive, and Dist is given its port.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VR_Start.Tests
{
    /// <summary>
    /// The update step of PrepareOK and FormUpdate: the archive from the API stand-in, 7za.exe.
    /// </summary>
    public class UpdateTests : IClassFixture<ApiServer>
    {
        /// <summary>
        /// xUnit creates one ApiServer for the whole class, so every test here shares this server
        /// and its port.
        /// </summary>
        private readonly ApiServer m_api;

        public UpdateTests(ApiServer api)
        {
            m_api = api;
            // xUnit builds a new instance of the class for each test, so this adapter name is set
            // again before every test.
            Native.Adapter("NVIDIA GeForce RTX 4070");
        }

        /// <summary>
        /// Finds a control by its name and reads its Text inside ui.Call, because WinForms controls
        /// belong to the UI thread.
        /// </summary>
        private static string Text(Ui ui, Form f, string label) => ui.Call(() => Ui.Get<Control>(f, label).Text);

        [Fact]
        public void From_version_zero_OK_installs_the_app_and_starts_it()
        {
            using (Dist dist = new Dist(m_api.Port))
            using (Ui ui = new Ui())
            {
                // Leaves an old folder and an old file in the distribution, so the asserts below
                // can show that the install removes them.
                Directory.CreateDirectory(dist.File_("MonoBleedingEdge"));
                File.WriteAllText(dist.File_("UnityCrashHandler64.exe"), "old");
                FormVRStart f = ui.Show(() => new FormVRStart());
                EntryTests.Enter(ui, f, EntryTests.Code, EntryTests.Email);
                FormUpdate u = ui.WaitForm<FormUpdate>();
                Assert.Equal("バーチャル展示アプリの本体をダウンロードします。(msg20)", Text(ui, u, "label_update_msg"));
                // The click is posted and not called, and ui.Message then waits for the result box
                // and reads its text.
                ui.Post(() => Ui.Get<Button>(u, "ButtonOK").PerformClick());
                Assert.Equal("セットアップ成功", ui.Message());
                ui.WaitClosed(f);
                // The main window closes before the app starts, so this waits for the record file
                // that the app writes when it runs.
                Ui.Until(EntryTests.AppRan, "the app stand-in's record");

                // These paths cover the root and nested folders, all taken from the served
                // archive.
                foreach (string file in new[] { "VirtualExhibition.exe", "UnityPlayer.dll", "VirtualExhibition_Data/README.txt", "BGM/Exhibition_hall.wav", "BGM/CelticMusic.wav" })
                {
                    Assert.True(File.Exists(dist.File_(file)), file);
                }
                Assert.False(File.Exists(dist.File_("UnityCrashHandler64.exe")));
                Assert.False(Directory.Exists(dist.File_("MonoBleedingEdge")));
                // version.json now records the server's version, so a later start finds the
                // installed version.
                Assert.Equal("1.0.0.0", (string)dist.Json("version.json")["version"]);
                // After a successful install, no extract folder, no downloaded .7z and no
                // $Exhibition folder may be left behind.
                Assert.False(Directory.Exists(Path.Combine(Paths.ExeDir, "extract")));
                Assert.Empty(Directory.GetFiles(Paths.ExeDir, "*.7z"));
                Assert.False(Directory.Exists(Path.Combine(dist.Root, "$Exhibition")));
            }
        }

        [Fact]
        public void Cancel_of_the_first_install_quits()
        {
            using (Dist dist = new Dist(m_api.Port))
            using (Ui ui = new Ui())
            {
                FormVRStart f = ui.Show(() => new FormVRStart());
                EntryTests.Enter(ui, f, EntryTests.Code, EntryTests.Email);
                FormUpdate u = ui.WaitForm<FormUpdate>();
                ui.Post(() => Ui.Get<Button>(u, "ButtonCancel").PerformClick());
                // Cancel on the first install closes the main window, and a window that is
                // disposed or one that is only hidden both pass.
                Ui.Until(() => f.IsDisposed || !f.Visible, "the main window to close");
                Assert.False(File.Exists(EntryTests.AppRecord));
                Assert.False(File.Exists(dist.File_("VirtualExhibition.exe")));
            }
        }

        [Fact]
        public void A_newer_version_is_offered_only_while_the_update_check_is_on()
        {
            using (Dist dist = new Dist(m_api.Port))
            using (Ui ui = new Ui())
            {
                dist.Install("0.9.0.0");
                FormVRStart f = ui.Show(() => new FormVRStart());
                Assert.Equal("VirtualExhibition Ver 0.9.0.0(最新 1.0.0.0)", Text(ui, f, "label_ve_version"));
                EntryTests.Enter(ui, f, EntryTests.Code, EntryTests.Email);
                FormUpdate u = ui.WaitForm<FormUpdate>();
                Assert.Equal("新しいバージョンがあります", Text(ui, u, "label_update_msg"));
                Assert.Equal("0.9.0.0", Text(ui, u, "label_now_version"));
                Assert.Equal("1.0.0.0", Text(ui, u, "label_new_version"));
                ui.Post(() => Ui.Get<Button>(u, "ButtonCancel").PerformClick());
                ui.WaitClosed(f);
                Ui.Until(EntryTests.AppRan, "the app stand-in's record");
                Assert.Equal("0.9.0.0", (string)dist.Json("version.json")["version"]);

                // With the check box cleared the choice is saved and the next start goes straight on.
                File.Delete(EntryTests.AppRecord);
                // This is a second start in the same distribution, made after the update was
                // declined.
                f = ui.Show(() => new FormVRStart());
                // Clearing the box before entry skips FormUpdate and saves "OFF" under the
                // "update" key, which the last assert reads back.
                ui.Call(() => Ui.Get<CheckBox>(f, "checkBox_update").Checked = false);
                EntryTests.Enter(ui, f, EntryTests.Code, EntryTests.Email);
                ui.WaitClosed(f);
                Ui.Until(EntryTests.AppRan, "the app stand-in's record");
                Assert.False(ui.IsOpen<FormUpdate>());
                Assert.Equal("OFF", Program.GetVRStartJson("update", ""));
            }
        }

        [Fact]
        public void UpdateFiles_deletes_what_the_lists_name_inside_the_distribution_folder_only()
        {
            // No port is given, because this test calls UpdateFiles directly and downloads
            // nothing.
            using (Dist dist = new Dist())
            using (Ui ui = new Ui())
            {
                string outside = Paths.NewTemp();
                File.WriteAllText(Path.Combine(outside, "keep.txt"), "outside");
                Directory.CreateDirectory(Path.Combine(outside, "KeepDir"));
                File.WriteAllText(dist.File_("old.txt"), "old");
                Directory.CreateDirectory(dist.File_("OldData"));
                File.WriteAllText(dist.File_("OldData/x.txt"), "old");
                // The prefix climbs one level with ".." and then names the outside folder; entries
                // written with it must stay untouched.
                string up = "../" + Path.GetFileName(outside) + "/";
                VE_VERSION remote = new VE_VERSION
                {
                    Version = "1.0.0.1",
                    File_url = "http://127.0.0.1:9/VirtualExhibition.7z",
                    Delete_files = new[] { "Exhibition/old.txt", up + "keep.txt" },
                    Delete_folders = new[] { "Exhibition/OldData", up + "KeepDir" },
                    Copy_files = new string[0],
                    Copy_folders = new string[0],
                };
                string extract = Paths.NewTemp();
                // The extract folder holds a folder named after the remote version, here
                // VirtualExhibition_1.0.0.1.
                Directory.CreateDirectory(Path.Combine(extract, "VirtualExhibition_1.0.0.1"));

                Assert.True(ui.Call(() => (bool)Ui.Invoke(new FormUpdate(remote, new VE_VERSION { Version = "1.0.0.0" }), "UpdateFiles", extract)));
                Assert.False(File.Exists(dist.File_("old.txt")));
                Assert.False(Directory.Exists(dist.File_("OldData")));
                Assert.True(File.Exists(Path.Combine(outside, "keep.txt")));
                Assert.True(Directory.Exists(Path.Combine(outside, "KeepDir")));
            }
        }

        [Fact]
        public void A_failed_download_shows_msg30_and_leaves_Exhibition_in_place()
        {
            using (Dist dist = new Dist(m_api.Port))
            using (Ui ui = new Ui())
            {
                // The server has no file at this path, so the download fails.
                VE_VERSION remote = new VE_VERSION { Version = "2.0.0.0", File_url = "http://127.0.0.1:" + m_api.Port + "/download/missing.7z" };
                // Shown as a dialog, the way the update form is normally opened.
                FormUpdate u = ui.Show(() => new FormUpdate(remote, new VE_VERSION { Version = "1.0.0.0" }), dialog: true);
                ui.Post(() => Ui.Get<Button>(u, "ButtonOK").PerformClick());
                // Polls until the confirm label shows the failure text (msg30).
                Ui.Until(() => Text(ui, u, "label_update_confirm") == "ダウンロードに失敗しました", "msg30");
                // On failure the Exhibition folder stays where it is, no $Exhibition copy is left
                // and no partial archive remains.
                Assert.True(Directory.Exists(dist.Exhibition));
                Assert.False(Directory.Exists(Path.Combine(dist.Root, "$Exhibition")));
                Assert.False(File.Exists(Path.Combine(Paths.ExeDir, "missing.7z")));
                // OK is enabled again, so the user can retry the download.
                Assert.True(ui.Call(() => Ui.Get<Button>(u, "ButtonOK").Enabled));
            }
        }

        [Fact]
        public void Without_an_Exhibition_folder_Cancel_shows_no_error_and_OK_still_installs()
        {
            using (Dist dist = new Dist(m_api.Port))
            using (Ui ui = new Ui())
            {
                // Removes the folder so the test can check both buttons when nothing is installed.
                Directory.Delete(dist.Exhibition, true);
                VE_VERSION remote = new VE_VERSION
                {
                    Version = "1.0.0.0",
                    File_url = "http://127.0.0.1:" + m_api.Port + "/download/VirtualExhibition.7z",
                    Delete_files = new string[0],
                    Delete_folders = new string[0],
                    Copy_files = new[] { "Exhibition/VirtualExhibition.exe" },
                    Copy_folders = new string[0],
                };
                FormUpdate u = ui.Show(() => new FormUpdate(remote, new VE_VERSION { Version = "0.9.0.0" }), dialog: true);
                ui.Post(() => Ui.Get<Button>(u, "ButtonCancel").PerformClick());
                ui.WaitClosed(u);
                // Cancel with no Exhibition folder closes the form without any message box.
                Assert.False(ui.AnyMessage());

                // The first form has closed, so a new one is shown for the OK path.
                u = ui.Show(() => new FormUpdate(remote, new VE_VERSION { Version = "0.9.0.0" }), dialog: true);
                ui.Post(() => Ui.Get<Button>(u, "ButtonOK").PerformClick());
                Assert.Equal("セットアップ成功", ui.Message());
                // The Copy_files entry is installed even though the Exhibition folder was missing
                // at the start.
                Assert.True(File.Exists(dist.File_("VirtualExhibition.exe")));
                Assert.False(Directory.Exists(Path.Combine(dist.Root, "$Exhibition")));
            }
        }

        [Fact]
        public void Versions_compare_part_by_part_and_zero_means_not_installed()
        {
            using (Ui ui = new Ui())
            {
                FormVRStart f = ui.Call(() => new FormVRStart());
                // Calls the private IsExistNewVersion with the remote version first and the local
                // version second.
                Func<string, string, bool> newer = (r, l) => ui.Call(() => (bool)Ui.Invoke(f, "IsExistNewVersion", new VE_VERSION { Version = r }, new VE_VERSION { Version = l }));
                // The parts compare as numbers, so 10 beats 9 even though "10" sorts before "9" as
                // text.
                Assert.True(newer("1.2.10", "1.2.9"));
                Assert.False(newer("1.2.9", "1.2.10"));
                Assert.False(newer("1.2", "1.2.0.0"));
                Assert.True(Program.IsVersionZero(new VE_VERSION { Version = "0.0.0.0" }));
                Assert.True(Program.IsVersionZero(null));
                Assert.False(Program.IsVersionZero(new VE_VERSION { Version = "0.0.1" }));
            }
        }
    }
}
