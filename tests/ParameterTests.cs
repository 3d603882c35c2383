/*
 * Tests the operation parameter dialog and the reset dialog, opened through the main window's menu
 * handlers. Each test uses a Dist without a server port and, for the previews, two small BGM files
 * named after the saved parameters. Values are read through Read, which runs a selector inside
 * ui.Call, and dialogs are driven by posted button clicks followed by waits for closing. Saved
 * holds a full parameter set with one unknown key, written before a test and compared with what
 * the dialog saves.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace VR_Start.Tests
{
    /// <summary>
    /// The operation parameters dialog and the reset dialog, opened from the main window.
    /// </summary>
    public class ParameterTests
    {
        /// <summary>
        /// A complete parameter set; customKey is not a dialog field and must survive a save, and
        /// the two BGM names match the files MakeDist creates.
        /// </summary>
        private static readonly JObject Saved = JObject.Parse(@"{
            ""rotateSpeed_mouse"": 25, ""rotateSpeed_arrow"": 30, ""moveSpeed_pc"": 1.5, ""moveSpeed_wheel"": 2.5,
            ""dashMoveSpeedRate"": 1.8, ""cameraPitchUpperLimit"": 45, ""cameraPitchUnderLimit"": -45,
            ""mouseSmoothingRate"": 0.75, ""optionRotateSpeedRate"": 1.0, ""optionMoveSpeedRate"": 1.0,
            ""optionEnvironmentRate"": -20, ""optionBGMRate"": 0.35, ""optionBGMName"": ""CelticMusic"",
            ""showroomBGMRate"": 0.6, ""showroomBGMName"": ""Exhibition_hall"", ""boothRangeUnderLimit"": 10,
            ""boothObjectRangeUnderLimit"": 5, ""boothRange"": 60, ""boothObjectRange"": 40, ""gammaValue"": 0.8,
            ""qualityLevel"": 4, ""dataValidTime"": 240, ""sendRecordTime"": 120, ""screenWidth"": 1920,
            ""screenHeight"": 1080, ""isRangeAutoControl"": true, ""isFullScreen"": true,
            ""prevInviteCode"": ""123456789012"", ""customKey"": { ""a"": [1, 2] } }");

        /// <summary>
        /// The BGM folder gets two files named after optionBGMName and showroomBGMName, so the
        /// previews have something to play.
        /// </summary>
        private static Dist MakeDist()
        {
            Dist dist = new Dist();
            Directory.CreateDirectory(dist.File_("BGM"));
            File.WriteAllText(dist.File_("BGM/CelticMusic.wav"), "wav");
            File.WriteAllText(dist.File_("BGM/Exhibition_hall.wav"), "wav");
            return dist;
        }

        /// <summary>
        /// Goes through the menu handler as a user would; the overload below discards main.
        /// </summary>
        private static FormFPSControllerParameter Open(Ui ui, out FormVRStart main)
        {
            FormVRStart f = ui.Show(() => new FormVRStart());
            main = f;
            ui.Post(() => Ui.Invoke(f, "FPSControllerParameter_ToolStripMenuItem_Click"));
            return ui.WaitForm<FormFPSControllerParameter>();
        }

        private static FormFPSControllerParameter Open(Ui ui) => Open(ui, out FormVRStart main);

        private static void Click(Ui ui, Form f, string button) => ui.Post(() => Ui.Get<Button>(f, button).PerformClick());

        /// <summary>
        /// Waiting for the close means the tests read the files only after the dialog is gone.
        /// </summary>
        private static void Save(Ui ui, Form dialog)
        {
            Click(ui, dialog, "buttonSave");
            ui.WaitClosed(dialog);
        }

        /// <summary>
        /// Runs the selector inside ui.Call, so every control read happens through the Ui helper.
        /// </summary>
        private static T Read<T>(Ui ui, Form f, string control, Func<Control, T> value) => ui.Call(() => value(Ui.Get<Control>(f, control)));

        [Fact]
        public void Load_then_save_without_edits_writes_every_value_back_and_keeps_unknown_keys()
        {
            using (Dist dist = MakeDist())
            using (Ui ui = new Ui())
            {
                FormFPSControllerParameter dialog = Open(ui);
                // Without a parameter file the current-value box shows empty parentheses; with
                // Saved it shows (25).
                Assert.Equal("( )", Read(ui, dialog, "textBox_rotateSpeed_mouse_now", c => c.Text));
                Assert.Equal("マウスの反応速度(向き)[1～50]", Read(ui, dialog, "label_rotateSpeed_mouse", c => c.Text));
                Assert.Equal(new[] { "1280x720(標準)", "1366x768", "1600x900", "1920x1080", "2560x1440", "others" },
                    ui.Call(() => { var items = Ui.Get<ComboBox>(dialog, "comboBox_resolution").Items; string[] a = new string[items.Count]; items.CopyTo(a, 0); return a; }));
                // Cancelled so the next open reads the files written below.
                Click(ui, dialog, "buttonCancel");
                ui.WaitClosed(dialog);

                dist.WriteJson("FPSControllerParameter.json", Saved);
                dist.WriteJson("VRStart.json", new { Splash_file = "showroom.png", LobbyDisplay = "OFF", entry_url = "https://entry.example/", update = "OFF" });
                dialog = Open(ui);
                Assert.Equal("(25)", Read(ui, dialog, "textBox_rotateSpeed_mouse_now", c => c.Text));
                Save(ui, dialog);

                JObject written = dist.Json("FPSControllerParameter.json");
                // Numbers are compared as doubles, so 25 written as 25.0 still matches; other
                // tokens, customKey among them, must be deep-equal.
                foreach (var p in Saved)
                {
                    if (p.Value.Type == JTokenType.Integer || p.Value.Type == JTokenType.Float)
                    {
                        Assert.True((double)p.Value == (double)written[p.Key], p.Key + ": " + written[p.Key]);
                    }
                    else
                    {
                        Assert.True(JToken.DeepEquals(p.Value, written[p.Key]), p.Key + ": " + written[p.Key]);
                    }
                }
                // VRStart.json comes back with the same keys and values.
                Assert.True(JToken.DeepEquals(JObject.FromObject(new { Splash_file = "showroom.png", LobbyDisplay = "OFF", entry_url = "https://entry.example/", update = "OFF" }), dist.Json("VRStart.json")));
            }
        }

        [Fact]
        public void Values_out_of_range_are_clamped_and_gamma_and_quality_map_to_their_indexes()
        {
            using (Dist dist = MakeDist())
            using (Ui ui = new Ui())
            {
                // The gamma index follows the list 1.4, 1.2, 1.0, 0.8, 0.6, so 0.6 gives 4, 3.0
                // goes to the top end 0 and 0.2 to the bottom end 4; quality 9 becomes 5 and -1
                // becomes 0.
                foreach (var c in new[] { new { gamma = 0.6, gammaIndex = 4, quality = 9, qualityIndex = 5 },
                                          new { gamma = 1.4, gammaIndex = 0, quality = -1, qualityIndex = 0 },
                                          new { gamma = 3.0, gammaIndex = 0, quality = 2, qualityIndex = 2 },
                                          new { gamma = 0.2, gammaIndex = 4, quality = 2, qualityIndex = 2 } })
                {
                    JObject j = (JObject)Saved.DeepClone();
                    j["gammaValue"] = c.gamma;
                    j["qualityLevel"] = c.quality;
                    // 500 is above the [1～50] range and is saved as 50; 0 for the lower pitch
                    // limit is saved as -10.
                    j["rotateSpeed_mouse"] = 500;
                    j["cameraPitchUnderLimit"] = 0;
                    dist.WriteJson("FPSControllerParameter.json", j);
                    FormFPSControllerParameter dialog = Open(ui);
                    Assert.Equal(c.gammaIndex, Read(ui, dialog, "comboBox_gammaValue", b => ((ComboBox)b).SelectedIndex));
                    Assert.Equal(c.qualityIndex, Read(ui, dialog, "comboBox_qualityLevel", b => ((ComboBox)b).SelectedIndex));
                    Save(ui, dialog);
                    JObject written = dist.Json("FPSControllerParameter.json");
                    Assert.Equal(50.0, (double)written["rotateSpeed_mouse"]);
                    Assert.Equal(-10.0, (double)written["cameraPitchUnderLimit"]);
                    // The saved gamma is the list value at the chosen index, e.g. index 4 writes
                    // 0.6.
                    Assert.Equal(new[] { 1.4, 1.2, 1.0, 0.8, 0.6 }[c.gammaIndex], (double)written["gammaValue"]);
                    Assert.Equal(c.qualityIndex, (int)written["qualityLevel"]);
                }
            }
        }

        [Fact]
        public void An_ini_limit_that_is_not_a_number_shows_its_key_and_cancels_the_dialog()
        {
            using (Dist dist = MakeDist())
            using (Ui ui = new Ui())
            {
                // A non-numeric upper limit in the ini makes reading fail when the dialog opens.
                File.AppendAllText(dist.File_("FPSControllerParameter.ini"), "rotateSpeed_arrow_upper=many\r\n");
                FormVRStart f = ui.Show(() => new FormVRStart());
                ui.Post(() => Ui.Invoke(f, "FPSControllerParameter_ToolStripMenuItem_Click"));
                string message = ui.Message();
                Assert.StartsWith("設定の読込みでエラーが発生しました\n\n", message);
                // The message ends with the failing key's name.
                Assert.EndsWith(":rotateSpeed_arrow_upper  ", message);
                // Mono closes the cancelled dialog as a user close, so its FormClosing save may report too.
                Ui.Until(() => { while (ui.AnyMessage()) ui.Message(); return !ui.IsOpen<FormFPSControllerParameter>(); }, "the dialog to be cancelled");
            }
        }

        [Fact]
        public void Reset_then_save_writes_the_ini_defaults()
        {
            using (Dist dist = MakeDist())
            using (Ui ui = new Ui())
            {
                // Ini defaults for a plain key, two nested keys and update; the test expects
                // hall8Angle_y_default to land in hall8Angle.y, and update_default in
                // VRStart.json.
                File.AppendAllText(dist.File_("FPSControllerParameter.ini"), "rotateSpeed_mouse_default=12\r\npersonDirectionalLight_intensity_default=1.5\r\nhall8Angle_y_default=90\r\nupdate_default=OFF\r\n");
                dist.WriteJson("FPSControllerParameter.json", Saved);
                dist.WriteJson("VRStart.json", new { LobbyDisplay = "ON" });
                FormFPSControllerParameter dialog = Open(ui);
                Click(ui, dialog, "button_reset");
                FormReset reset = ui.WaitForm<FormReset>();
                Click(ui, reset, "buttonOK");
                ui.WaitClosed(reset);
                // FormReset(false) leaves the files to the next save.
                Assert.Equal(25.0, (double)dist.Json("FPSControllerParameter.json")["rotateSpeed_mouse"]);
                Assert.Equal("ON", (string)dist.Json("VRStart.json")["LobbyDisplay"]);
                // The current-value box still shows the saved ON; the reset default AUTO is
                // written only by the save below.
                Assert.Equal("(ON)", Read(ui, dialog, "textBox_lobbyDisplay_now", c => c.Text));
                Save(ui, dialog);

                JObject written = dist.Json("FPSControllerParameter.json");
                // Keys without an appended default reset too: gammaValue 1.0, hall64Position.x 0,
                // an empty prevInviteCode and prevDownloadTime, while customKey is kept.
                Assert.Equal(12.0, (double)written["rotateSpeed_mouse"]);
                Assert.Equal(1.0, (double)written["gammaValue"]);
                Assert.Equal(1.5, (double)written["personDirectionalLight"]["intensity"]);
                Assert.Equal(90.0, (double)written["hall8Angle"]["y"]);
                Assert.Equal(0.0, (double)written["hall64Position"]["x"]);
                Assert.Equal("", (string)written["prevInviteCode"]);
                Assert.Empty((JArray)written["prevDownloadTime"]);
                Assert.True(JToken.DeepEquals(Saved["customKey"], written["customKey"]));
                Assert.Equal("AUTO", (string)dist.Json("VRStart.json")["LobbyDisplay"]);
                Assert.Equal("OFF", (string)dist.Json("VRStart.json")["update"]);
            }
        }

        [Fact]
        public void The_previews_play_one_at_a_time_at_the_chosen_volume_and_stop_with_the_dialog()
        {
            using (Dist dist = MakeDist())
            using (Ui ui = new Ui())
            {
                dist.WriteJson("FPSControllerParameter.json", Saved);
                FormFPSControllerParameter dialog = Open(ui);
                Func<string, Size> image = b => Read(ui, dialog, b, c => ((Button)c).Image.Size);
                // Images are told apart by size only, so these checks rely on the play and stop
                // bitmaps having different sizes.
                Size play = Properties.Resources.play.Size, stop = Properties.Resources.stop.Size;

                Click(ui, dialog, "button_play");
                Ui.Until(() => image("button_play") == stop, "the stop image");
                // The MCI volume is the rate times 1000: optionBGMRate 0.35 gives 350,
                // showroomBGMRate 0.6 gives 600.
                Assert.Equal("playing", Native.Mci("status ExhibitionBGM mode"));
                Assert.Equal("350", Native.Mci("status ExhibitionBGM volume"));

                Click(ui, dialog, "button_showroom_play");
                Ui.Until(() => image("button_showroom_play") == stop, "the showroom stop image");
                Assert.Equal("playing", Native.Mci("status ExhibitionShowRoomBGM mode"));
                Assert.Equal("600", Native.Mci("status ExhibitionShowRoomBGM volume"));
                // Starting the showroom preview stops the other: its alias no longer answers and
                // its button shows play again.
                Assert.Equal("", Native.Mci("status ExhibitionBGM mode"));
                Assert.Equal(play, image("button_play"));

                // Closing the dialog stops the remaining preview.
                Click(ui, dialog, "buttonCancel");
                ui.WaitClosed(dialog);
                Assert.Equal("", Native.Mci("status ExhibitionShowRoomBGM mode"));
            }
        }

        [Fact]
        public void Without_BGM_files_and_saved_names_the_previews_are_disabled()
        {
            using (Dist dist = new Dist())
            using (Ui ui = new Ui())
            {
                // Empty names and no BGM folder: both buttons end disabled and nothing plays, even
                // after clicks.
                dist.WriteJson("FPSControllerParameter.json", new { optionBGMName = "", showroomBGMName = "" });
                FormFPSControllerParameter dialog = Open(ui);
                Click(ui, dialog, "button_play");
                Click(ui, dialog, "button_showroom_play");
                Assert.False(Read(ui, dialog, "button_play", c => c.Enabled));
                Assert.False(Read(ui, dialog, "button_showroom_play", c => c.Enabled));
                Assert.Equal("", Native.Mci("status ExhibitionBGM mode"));
            }
        }

        [Fact]
        public void The_display_picture_opens_the_control_panel_and_the_power_picture_the_performance_check()
        {
            using (Dist dist = MakeDist())
            using (Ui ui = new Ui())
            {
                // Deleted first so the wait below succeeds only on this click's record.
                string log = Path.Combine(Paths.Home, "control.log");
                File.Delete(log);
                FormFPSControllerParameter dialog = Open(ui);
                ui.Post(() => Ui.Invoke(dialog, "pictureBox_display_Click"));
                Ui.Until(() => File.Exists(log), "control.exe");
                Assert.Equal("control.exe /name Microsoft.Display", File.ReadAllText(log).Trim());

                ui.Post(() => Ui.Invoke(dialog, "pictureBox_power_Click"));
                ui.WaitForm<FormPowerScheme>();
                Assert.True(File.Exists(dist.File_("FPSControllerParameter.json")));
            }
        }

        [Fact]
        public void The_reset_menu_resets_each_checked_step_and_the_main_window_shows_the_result()
        {
            using (Dist dist = MakeDist())
            using (Ui ui = new Ui())
            {
                // Sets up something for every reset step to remove: app files, exhibition data,
                // entries, parameters with an unknown key and VRStart settings.
                dist.Install("1.0.0.0");
                Directory.CreateDirectory(dist.File_("VirtualExhibition_Data"));
                File.WriteAllText(dist.File_("UnityPlayer.dll"), "dll");
                Directory.CreateDirectory(dist.File_("ExhibitionData/hall1"));
                dist.WriteJson("user.json", new { invitecode = EntryTests.Code, email = EntryTests.Email, LobbyDisplay = false });
                dist.WriteJson("FPSControllerParameter.json", new { rotateSpeed_mouse = 30, customKey = 1 });
                dist.WriteJson("VRStart.json", new { update = "OFF", LobbyDisplay = "ON", entry_url = "https://entry.example/" });
                FormVRStart f = ui.Show(() => new FormVRStart());
                Assert.Equal(EntryTests.Code, Read(ui, f, "textBox_invitecode", c => c.Text));

                ui.Post(() => Ui.Invoke(f, "Reset_ToolStripMenuItem_Click"));
                FormReset reset = ui.WaitForm<FormReset>();
                ui.Call(() =>
                {
                    // All five steps checked.
                    foreach (CheckBox c in new[] { reset.checkBox_resetParameter, reset.checkBox_deleteCache, reset.checkBox_deleteEmail, reset.checkBox_deleteInviteCode, reset.checkBox_deleteApp })
                    {
                        c.Checked = true;
                    }
                });
                Click(ui, reset, "buttonOK");
                ui.WaitClosed(reset);

                JObject parameter = dist.Json("FPSControllerParameter.json");
                // Parameters return to defaults (mouse speed 20) with customKey kept; VRStart
                // returns to update ON and LobbyDisplay AUTO with entry_url kept.
                Assert.Equal(20.0, (double)parameter["rotateSpeed_mouse"]);
                Assert.Equal(1, (int)parameter["customKey"]);
                Assert.True(JToken.DeepEquals(JObject.FromObject(new { update = "ON", LobbyDisplay = "AUTO", entry_url = "https://entry.example/" }), dist.Json("VRStart.json")));
                Assert.False(Directory.Exists(dist.File_("ExhibitionData")));
                // Code and address are emptied while user.json keeps LobbyDisplay.
                Assert.True(JToken.DeepEquals(JObject.FromObject(new { invitecode = "", email = "", LobbyDisplay = false }), dist.Json("user.json")));
                // Deleting the app removes BGM, the data folder, the executable and the DLL.
                foreach (string gone in new[] { "BGM", "VirtualExhibition_Data", "VirtualExhibition.exe", "UnityPlayer.dll" })
                {
                    Assert.False(File.Exists(dist.File_(gone)) || Directory.Exists(dist.File_(gone)), gone);
                }
                JObject version = dist.Json("version.json");
                Assert.Equal("0.0.0.0", (string)version["version"]);
                Assert.Equal("http://127.0.0.1:9/download/VirtualExhibition.7z", (string)version["file_url"]);
                // Polled, since the main window reloads its entries after the reset dialog closes;
                // afterwards the version label is empty too.
                Ui.Until(() => Read(ui, f, "textBox_invitecode", c => c.Text) == "", "the reloaded entries");
                Assert.Equal("", Read(ui, f, "textBox_email", c => c.Text));
                Assert.Equal("", Read(ui, f, "label_ve_version", c => c.Text));
            }
        }
    }
}
