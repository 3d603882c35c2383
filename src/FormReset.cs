/*
 * Runs the user's chosen reset actions when OK is pressed, in a fixed order: operation parameters,
 * venue cache, e-mail address, invite code, then the application files. The parameter reset reads
 * default values from a freshly loaded Setting and rewrites Exhibition\FPSControllerParameter.json
 * under Program.m_targetPath, keeping keys it does not set. It then calls Program.SaveUpdate and
 * Program.WriteVRStartJson. Cache and application deletion remove fixed folders and files under
 * the same Exhibition folder. Failures in the parameter, cache and application steps are shown in
 * a message box and the remaining steps still run.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace VR_Start
{
    public partial class FormReset : Form
    {
        /// <summary>
        /// bResetParameter gates the parameter reset: with the default false, a ticked
        /// checkBox_resetParameter does nothing in buttonOK_Click. The designer ticks
        /// checkBox_resetParameter and checkBox_deleteCache and leaves the other three boxes clear.
        /// </summary>
        public FormReset(bool bResetParameter = false)
        {
            InitializeComponent();

            // Every caption below is replaced by what Program.GetVRStartIni returns for its key,
            // with Japanese text passed as the second argument; this also overwrites the
            // multi-line designer text of textBox_description.
            this.Text = Program.GetVRStartIni("msg35", "リセット");
            checkBox_resetParameter.Text = Program.GetVRStartIni("msg37", "各種設定値を規定値に戻す");
            checkBox_deleteCache.Text = Program.GetVRStartIni("msg38", "会場キャッシュデータを削除");
            checkBox_deleteApp.Text = Program.GetVRStartIni("msg39", "再配布用に本体アプリを削除（最新版の再ダウンロード）");
            textBox_description.Text = Program.GetVRStartIni("msg40", "※すべてをリセットしてから再配布する事ができます。");
            checkBox_deleteEmail.Text = Program.GetVRStartIni("msg41", "表示されているメールアドレスを削除");
            checkBox_deleteInviteCode.Text = Program.GetVRStartIni("msg42", "表示されている招待コードを削除");

            _bResetParameter = bResetParameter;
        }
        /// <summary>
        /// Set only by the constructor; both this flag and the checkbox must be true for
        /// resetParameter to run.
        /// </summary>
        private bool _bResetParameter = false;

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The order matters to the outcome: the parameter, cache and application steps catch
            // their own errors, but the invite-code step does not, so an exception there leaves
            // the handler before deleteApp runs and before DialogResult is set.
            if (checkBox_resetParameter.Checked && _bResetParameter)
            {
                resetParameter();
            }
            if (checkBox_deleteCache.Checked)
            {
                deleteCache();
            }
            if (this.checkBox_deleteEmail.Checked)
            {
                Program.DeleteEmailFromUserJson();
            }
            if (this.checkBox_deleteInviteCode.Checked)
            {
                // Clears the invite code by loading the user record, blanking InviteCode and
                // saving the whole record back, so its other fields go round-trip through VE_USER.
                VE_USER user = Program.LoadUserJson();
                user.InviteCode = "";
                Program.SaveUserJson(user);
            }
            if (checkBox_deleteApp.Checked)
            {
                deleteApp();
            }

            // Setting DialogResult on a modal form closes it; buttonOK also carries
            // DialogResult.OK from the designer.
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void resetParameter()
        {
            // Every value written below comes from the defaultValue members or *_default fields of
            // this Setting after LoadIni.
            Setting setting = new Setting();
            setting.LoadIni();

            string path = Path.Combine(Program.m_targetPath, "Exhibition", "FPSControllerParameter.json");
            try
            {
                // An existing file is parsed so that keys this method never assigns survive the
                // rewrite; a missing file starts from an empty object. Unparsable JSON throws into
                // the catch, and the file is then left as it was.
                JObject jo = null;
                if (File.Exists(path))
                {
                    jo = JObject.Parse(File.ReadAllText(path));
                }
                else
                {
                    jo = new JObject();
                }

                jo["rotateSpeed_mouse"] = setting.rotateSpeed_mouse.defaultValue;
                jo["rotateSpeed_arrow"] = setting.rotateSpeed_arrow.defaultValue;
                jo["moveSpeed_pc"] = setting.moveSpeed_pc.defaultValue;
                jo["moveSpeed_wheel"] = setting.moveSpeed_wheel.defaultValue;
                jo["dashMoveSpeedRate"] = setting.dashMoveSpeedRate.defaultValue;
                jo["cameraPitchUpperLimit"] = setting.cameraPitchUpperLimit.defaultValue;
                jo["cameraPitchUnderLimit"] = setting.cameraPitchUnderLimit.defaultValue;

                jo["rotateSpeed_mouse"] = setting.rotateSpeed_mouse.defaultValue;
                jo["mouseSmoothingRate"] = setting.mouseSmoothingRate.defaultValue;
                jo["optionRotateSpeedRate"] = setting.optionRotateSpeedRate.defaultValue;
                jo["optionMoveSpeedRate"] = setting.optionMoveSpeedRate.defaultValue;
                jo["optionEnvironmentRate"] = setting.optionEnvironmentRate.defaultValue;
                jo["optionBGMRate"] = setting.optionBGMRate.defaultValue;
                jo["optionBGMName"] = setting.optionBGMName.defaultValue;
                jo["showroomBGMRate"] = setting.showroomBGMRate.defaultValue;
                jo["showroomBGMName"] = setting.showroomBGMName.defaultValue;

                jo["boothRangeUnderLimit"] = setting.boothRangeUnderLimit.defaultValue;
                jo["boothObjectRangeUnderLimit"] = setting.boothObjectRangeUnderLimit.defaultValue;
                jo["boothRange"] = setting.boothRange.defaultValue;
                jo["boothObjectRange"] = setting.boothObjectRange.defaultValue;
                jo["gammaValue"] = setting.gammaValue.defaultValue;
                jo["qualityLevel"] = setting.qualityLevel.defaultValue;

                jo["dataValidTime"] = setting.dataValidTime.defaultValue;
                jo["sendRecordTime"] = setting.sendRecordTime.defaultValue;

                // The single screen default is split into two keys through SettingScreen.GetWidth
                // and SettingScreen.GetHeight.
                jo["screenWidth"] = SettingScreen.GetWidth(setting.screen.defaultValue);
                jo["screenHeight"] = SettingScreen.GetHeight(setting.screen.defaultValue);
                jo["isRangeAutoControl"] = setting.isRangeAutoControl.defaultValue;
                jo["isFullScreen"] = setting.isFullScreen.defaultValue;

                // Download history becomes an empty array and the stored invite code an empty
                // string, rather than defaults from Setting.
                jo["prevDownloadTime"] = new JArray();
                jo["prevInviteCode"] = "";

                // Each nested light object is replaced by a new JObject, so sub-keys it held
                // before other than intensity and localEulerAngle x, y, z are dropped.
                jo["personDirectionalLight"] = new JObject();
                jo["personDirectionalLight"]["intensity"] = setting.personDirectionalLight_intensity_default;
                jo["personDirectionalLight"]["localEulerAngle"] = new JObject();
                jo["personDirectionalLight"]["localEulerAngle"]["x"] = setting.personDirectionalLight_localEulerAngle_x_default;
                jo["personDirectionalLight"]["localEulerAngle"]["y"] = setting.personDirectionalLight_localEulerAngle_y_default;
                jo["personDirectionalLight"]["localEulerAngle"]["z"] = setting.personDirectionalLight_localEulerAngle_z_default;
                jo["lobbyPersonDirectionalLight"] = new JObject();
                jo["lobbyPersonDirectionalLight"]["intensity"] = setting.lobbyPersonDirectionalLight_intensity_default;
                jo["lobbyPersonDirectionalLight"]["localEulerAngle"] = new JObject();
                jo["lobbyPersonDirectionalLight"]["localEulerAngle"]["x"] = setting.lobbyPersonDirectionalLight_localEulerAngle_x_default;
                jo["lobbyPersonDirectionalLight"]["localEulerAngle"]["y"] = setting.lobbyPersonDirectionalLight_localEulerAngle_y_default;
                jo["lobbyPersonDirectionalLight"]["localEulerAngle"]["z"] = setting.lobbyPersonDirectionalLight_localEulerAngle_z_default;

                jo["lobbyPersonDirectionalLight"]["localEulerAngle"] = new JObject();
                jo["lobbyPersonDirectionalLight"]["localEulerAngle"]["x"] = setting.lobbyPersonDirectionalLight_localEulerAngle_x_default;
                jo["lobbyPersonDirectionalLight"]["localEulerAngle"]["y"] = setting.lobbyPersonDirectionalLight_localEulerAngle_y_default;
                jo["lobbyPersonDirectionalLight"]["localEulerAngle"]["z"] = setting.lobbyPersonDirectionalLight_localEulerAngle_z_default;

                // Hall positions and angles for 192, 64 and 8 are rebuilt the same way: a fresh
                // object per key holding x, y and z defaults.
                jo["hall192Position"] = new JObject();
                jo["hall192Position"]["x"] = setting.hall192Position_x_default;
                jo["hall192Position"]["y"] = setting.hall192Position_y_default;
                jo["hall192Position"]["z"] = setting.hall192Position_z_default;
                jo["hall64Position"] = new JObject();
                jo["hall64Position"]["x"] = setting.hall64Position_x_default;
                jo["hall64Position"]["y"] = setting.hall64Position_y_default;
                jo["hall64Position"]["z"] = setting.hall64Position_z_default;
                jo["hall8Position"] = new JObject();
                jo["hall8Position"]["x"] = setting.hall8Position_x_default;
                jo["hall8Position"]["y"] = setting.hall8Position_y_default;
                jo["hall8Position"]["z"] = setting.hall8Position_z_default;
                jo["hall192Angle"] = new JObject();
                jo["hall192Angle"]["x"] = setting.hall192Angle_x_default;
                jo["hall192Angle"]["y"] = setting.hall192Angle_y_default;
                jo["hall192Angle"]["z"] = setting.hall192Angle_z_default;
                jo["hall64Angle"] = new JObject();
                jo["hall64Angle"]["x"] = setting.hall64Angle_x_default;
                jo["hall64Angle"]["y"] = setting.hall64Angle_y_default;
                jo["hall64Angle"]["z"] = setting.hall64Angle_z_default;
                jo["hall8Angle"] = new JObject();
                jo["hall8Angle"]["x"] = setting.hall8Angle_x_default;
                jo["hall8Angle"]["y"] = setting.hall8Angle_y_default;
                jo["hall8Angle"]["z"] = setting.hall8Angle_z_default;

                // FileMode.Create truncates an existing file. The writers are disposed in reverse
                // order, which flushes the JSON before the stream closes; output is indented by
                // one tab per nesting level.
                using (FileStream fs = File.Open(path, FileMode.Create))
                using (StreamWriter sw = new StreamWriter(fs))
                using (JsonTextWriter jw = new JsonTextWriter(sw))
                {
                    jw.Formatting = Formatting.Indented;
                    jw.IndentChar = '\t';
                    jw.Indentation = 1;

                    jo.WriteTo(jw);
                }
            }
            catch (System.Exception e)
            {
                // Shows the error and carries on; the caller's later steps are not affected.
                MessageBox.Show(this, "操作パラメータの保存" + "\n\n" + e.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // These two calls sit outside the try, so they run even when the JSON file could not
            // be read or written.
            Program.SaveUpdate(setting.update.defaultValue);

            Program.WriteVRStartJson("LobbyDisplay", "AUTO");
        }

        /// <summary>
        /// Removes the Exhibition\ExhibitionData folder and everything in it; if the folder is
        /// absent nothing happens.
        /// </summary>
        private void deleteCache()
        {
            try
            {
                string dir = Path.Combine(Program.m_targetPath, "Exhibition", "ExhibitionData");
                if (Directory.Exists(dir))
                {
                    Directory.Delete(dir, true);
                }
            }
            catch (System.Exception e)
            {
                MessageBox.Show(this, "エラーが発生しました" + "\n\n" + e.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes four folders, then three files, under Exhibition; each entry that does not exist
        /// is skipped.
        /// </summary>
        private void deleteApp()
        {
            try
            {
                //バージョンフォルダ
                System.Collections.Generic.List<string> dels = new System.Collections.Generic.List<string>();
                dels.Add(Path.Combine(Program.m_targetPath, "Exhibition", "BGM"));
                dels.Add(Path.Combine(Program.m_targetPath, "Exhibition", "Lobby"));
                dels.Add(Path.Combine(Program.m_targetPath, "Exhibition", "MonoBleedingEdge"));
                dels.Add(Path.Combine(Program.m_targetPath, "Exhibition", "VirtualExhibition_Data"));
                // One try covers every deletion, so the first failure stops the remaining entries
                // and also skips WriteVersionJsonVersionZero.
                foreach (string dir in dels)
                {
                    if (Directory.Exists(dir))
                    {
                        Directory.Delete(dir, true);
                    }
                }

                //バージョンファイル
                dels.Clear();
                dels.Add(Path.Combine(Program.m_targetPath, "Exhibition", "VirtualExhibition.exe"));
                dels.Add(Path.Combine(Program.m_targetPath, "Exhibition", "UnityPlayer.dll"));
                dels.Add(Path.Combine(Program.m_targetPath, "Exhibition", "UnityCrashHandler64.exe"));
                foreach (string file in dels)
                {
                    if (File.Exists(file))
                    {
                        File.Delete(file);
                    }
                }

                // Reached only when every listed folder and file was deleted or was already
                // absent.
                Program.WriteVersionJsonVersionZero();
            }
            catch (System.Exception e)
            {
                MessageBox.Show(this, "エラーが発生しました" + "\n\n" + e.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
