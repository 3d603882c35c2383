/*
 * Drives the main entry window end to end against a class-wide ApiServer fixture, each test
 * building its own Dist with the server's port and its own Ui. Enter types the code and e-mail and
 * clicks OK; StartApp then waits for the window to close and for the launched app's log to be
 * complete. Because the server and its request record are shared, tests count requests before and
 * after an action and compare the two numbers.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace VR_Start.Tests
{
    /// <summary>
    /// The main window and the スタート button, against the API stand-in, up to the app stand-in.
    /// </summary>
    public class EntryTests : IClassFixture<ApiServer>
    {
        /// <summary>
        /// Shared by every test in the class, so its request record grows across tests and only
        /// differences in Count are meaningful.
        /// </summary>
        private readonly ApiServer m_api;
        public const string Code = "1234-5678-9012";
        public const string Email = "visitor@example.com";

        public EntryTests(ApiServer api)
        {
            m_api = api;
            Native.Adapter("NVIDIA GeForce RTX 4070");
        }

        /// <summary>
        /// The log the launched app writes under Paths.Home; the first test deletes it so a second
        /// launch can be told apart from the first.
        /// </summary>
        internal static string AppRecord => Path.Combine(Paths.Home, "VirtualExhibition.log");

        /// <summary>
        /// The app stand-in has written its whole record (its last line names hall.json).
        /// </summary>
        internal static bool AppRan() => File.Exists(AppRecord) && File.ReadAllText(AppRecord).Contains(" hall.json\n");

        internal static void Enter(Ui ui, FormVRStart f, string code, string email)
        {
            // Posted rather than called, since the click may raise a message box that the test
            // answers next through ui.Message.
            ui.Post(() =>
            {
                Ui.Get<TextBox>(f, "textBox_invitecode").Text = code;
                Ui.Get<TextBox>(f, "textBox_email").Text = email;
                Ui.Get<Button>(f, "ButtonOK").PerformClick();
            });
        }

        /// <summary>
        /// A whole start: the entry, the hall data and the app stand-in, the main window closing.
        /// </summary>
        internal static void StartApp(Ui ui, string code = Code, string email = Email)
        {
            FormVRStart f = ui.Show(() => new FormVRStart());
            Enter(ui, f, code, email);
            // The close comes first; the log is then polled because its hall.json line appears
            // only after the app has read its files.
            ui.WaitClosed(f);
            Ui.Until(AppRan, "the app stand-in's record");
        }

        /// <summary>
        /// Counts recorded request lines starting with prefix, such as "POST" or "GET /files/".
        /// </summary>
        private int Count(string prefix) => m_api.Requests().Count(r => r.StartsWith(prefix));

        [Fact]
        public void A_good_entry_saves_the_entries_downloads_the_hall_data_and_starts_the_app()
        {
            using (Dist dist = new Dist(m_api.Port))
            using (Ui ui = new Ui())
            {
                dist.Install("1.0.0.0");
                StartApp(ui);

                // This code gives LobbyDisplay true, while the code ending 9013 in the last test
                // gives false.
                JObject user = dist.Json("user.json");
                Assert.Equal(Code, (string)user["invitecode"]);
                Assert.Equal(Email, (string)user["email"]);
                Assert.True((bool)user["LobbyDisplay"]);
                foreach (string f in new[] { "auth.json", "code.json", "mail.json", "hall.json" })
                {
                    Assert.True(File.Exists(dist.File_(f)), f);
                }
                // Hall data is stored under the exhibition folder in BackgroundData, one folder
                // per exhibition and hall.
                string hall = Path.Combine(dist.Exhibition, "BackgroundData", "exhibition1_hall1");
                foreach (string f in new[] { "hall1/lobby.txt", "hall1/map.txt", "booth101/poster.txt", "booth102/movie.txt", "booth102/panel.txt" })
                {
                    // Hall files sit directly in the hall folder; booth files go in a subfolder
                    // named by the three digits after "booth", e.g. "booth102/movie.txt" gives
                    // Substring(5, 3) = "102".
                    string folder = f.StartsWith("hall1") ? hall : Path.Combine(hall, f.Substring(5, 3));
                    Assert.Equal("Stand-in hall data: " + f + "\n", File.ReadAllText(Path.Combine(folder, Path.GetFileName(f))));
                }
                // The hall folder and booth 102's folder each keep their own update stamp, read
                // back with ReadUpdated_at.
                Assert.Equal("2026-12-01 10:00:00", Program.ReadUpdated_at(hall));
                Assert.Equal("2026-12-02 11:30:00", Program.ReadUpdated_at(Path.Combine(hall, "102")));
                string[] record = File.ReadAllLines(AppRecord);
                // The app was started with the exhibition folder and found each of the three files
                // it reads.
                Assert.Contains("folder " + dist.Exhibition, record);
                Assert.Contains("found user.json", record);
                Assert.Contains("found auth.json", record);
                Assert.Contains("found hall.json", record);

                // The next start with nothing changed on the server downloads nothing.
                int files = Count("GET /files/");
                // Without deleting it, AppRan would already be true from the first launch and the
                // second StartApp would not wait.
                File.Delete(AppRecord);
                // A static list that outlives the first start; cleared so the check below sees
                // only what the second start queued.
                Program.m_downloadFilesList.Clear();
                StartApp(ui);
                // No new file request and no queued file on the second start.
                Assert.Equal(files, Count("GET /files/"));
                Assert.Empty(Program.m_downloadFilesList.SelectMany(d => d.downloadFileList));
            }
        }

        [Fact]
        public void The_input_checks_stop_before_any_request()
        {
            using (Dist dist = new Dist(m_api.Port))
            using (Ui ui = new Ui())
            {
                // Taken first and compared last: none of the three bad entries may send a POST.
                int auths = Count("POST");
                FormVRStart f = ui.Show(() => new FormVRStart());
                // A code of blanks only counts as missing.
                Enter(ui, f, "  ", Email);
                Assert.Equal("展示会招待コードを入力して下さい", ui.Message());
                // Eleven digits: the code needs twelve, dashes aside.
                Enter(ui, f, "1234-5678-901", Email);
                Assert.Equal("招待コードは数字12桁です。再入力して下さい。", ui.Message());
                Enter(ui, f, Code, "");
                Assert.Equal("登録メールアドレスを入力して下さい", ui.Message());
                Assert.Equal(auths, Count("POST"));
            }
        }

        [Fact]
        public void The_server_refusals_give_their_messages_and_the_window_stays_usable()
        {
            using (Dist dist = new Dist(m_api.Port))
            using (Ui ui = new Ui())
            {
                dist.Install("1.0.0.0");
                FormVRStart f = ui.Show(() => new FormVRStart());

                // An unknown code gives the server's reason and number, and no event period.
                Enter(ui, f, "0000-0000-0000", Email);
                string unknown = ui.Message();
                Assert.StartsWith("招待コードが利用できません\n\n招待コードが見つからない(1406)", unknown);
                Assert.DoesNotContain("開催期間", unknown);

                // A code outside its event ends the message with the period the server sent.
                Enter(ui, f, "2109-8765-4321", Email);
                string past = ui.Message();
                Assert.Contains("展示会の開催期間外(1408)", past);
                Assert.EndsWith("\n\n開催期間 2021/04/01 10:00～2021/04/03 17:00", past);

                // An address not registered for the code gets its own message.
                Enter(ui, f, Code, "nobody@example.com");
                Assert.Equal("メールアドレスが登録されていません", ui.Message());

                // After the refusals OK is enabled again and user.json was never written.
                Assert.True(ui.Call(() => Ui.Get<Button>(f, "ButtonOK").Enabled));
                Assert.False(File.Exists(dist.File_("user.json")));
            }
        }

        [Fact]
        public void A_failed_auth_offers_Cancel_which_goes_on_without_the_ids()
        {
            // A copy of the usual server data with the first account's password changed, so
            // authentication is refused.
            string data = Path.Combine(Paths.NewTemp(), "api_data.json");
            JObject j = JObject.Parse(File.ReadAllText(Path.Combine(Paths.Stubs, "api_data.json")));
            j["accounts"][0]["password"] = "another password";
            File.WriteAllText(data, j.ToString());
            // A server of its own, so the class fixture keeps its unchanged data for the other
            // tests.
            using (ApiServer refusing = new ApiServer(data))
            using (Dist dist = new Dist(refusing.Port))
            using (Ui ui = new Ui())
            {
                dist.Install("1.0.0.0");
                FormVRStart f = ui.Show(() => new FormVRStart());
                Enter(ui, f, Code, Email);
                // OK on the failure message returns to the entry window, which becomes usable
                // again.
                Assert.Equal("認証に失敗しました\n\nUnauthorized(1001)", ui.Message(DialogResult.OK));
                Ui.Until(() => ui.Call(() => Ui.Get<Button>(f, "ButtonOK").Enabled), "the entry to be usable again");

                Enter(ui, f, Code, Email);
                // Cancel goes on without ids: the app still starts, no exhibition id is set,
                // nothing is queued and no hall data is written.
                ui.Message(DialogResult.Cancel);
                ui.WaitClosed(f);
                Ui.Until(AppRan, "the app stand-in's record");
                Assert.Null(Program.m_exhibition_id);
                Assert.Empty(Program.m_downloadFilesList);
                Assert.False(Directory.Exists(Path.Combine(dist.Exhibition, "BackgroundData")));
            }
        }

        [Fact]
        public void LobbyDisplay_AUTO_turns_the_lobby_off_for_a_private_room()
        {
            using (Dist dist = new Dist(m_api.Port))
            using (Ui ui = new Ui())
            {
                dist.Install("1.0.0.0");
                // This code leads to a private room in hall2, and with LobbyDisplay AUTO user.json
                // gets false.
                StartApp(ui, "1234-5678-9013");
                Assert.False((bool)dist.Json("user.json")["LobbyDisplay"]);
                Assert.True(File.Exists(Path.Combine(dist.Exhibition, "BackgroundData", "exhibition1_hall2", "room.txt")));
            }
        }
    }
}
