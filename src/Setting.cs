/*
 * Reads the launcher's settings from the "setting" section of
 * Exhibition/FPSControllerParameter.ini under Program.m_targetPath through the Win32
 * GetPrivateProfileString call, falling back to a built-in default string for every key that is
 * absent. Setting keeps one descriptor object per option, and LoadIni fills each descriptor's
 * caption, bounds, decimal places and default through typed helpers that all go through
 * getSettingString. The descriptors then push their caption and range onto WinForms controls
 * through SetSetting, so those calls only show real values once LoadIni has run. A value that
 * cannot be converted ends loading with an exception whose message names the offending key.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

namespace VR_Start
{
    class BGM
    {
        public string name { get; set; } //追加
        public string filename { get; set; }
    }

    /// <summary>
    /// Describes one numeric option: the label text, the allowed range as decimals (matching
    /// NumericUpDown's own types), the number of decimal places and a default value that callers
    /// read separately.
    /// </summary>
    class SettingNumericUpDown
    {
        public string caption;
        public decimal lower;
        public decimal upper;
        /// <summary>
        /// Number of decimal places; it sets both the shown precision and the step size in
        /// SetSetting.
        /// </summary>
        public int point;
        public double defaultValue;
        /// <summary>
        /// When a control is given, the label gets the caption plus the range in brackets and the
        /// control takes bounds, step and precision from these fields. Equal bounds mean a fixed
        /// value: for optionRotateSpeedRate, "1.0" parses to a decimal that keeps its trailing
        /// zero, so the label reads "回転速度倍率[1.0固定]" and the control is disabled. With no control,
        /// only the caption is shown.
        /// </summary>
        public void SetSetting(Label label, NumericUpDown ud)
        {
            if (ud != null)
            {
                if (lower == upper)
                {
                    label.Text = caption + "[" + lower.ToString() + "固定]";
                    ud.Enabled = false;
                }
                else
                {
                    // Example: moveSpeed_pc with defaults 0.1 and 2 shows "歩く速さ[↑][0.1～2]".
                    label.Text = caption + "[" + lower.ToString() + "～" + upper.ToString() + "]";
                }
                // NumericUpDown moves its current Value into the new range when Minimum or Maximum
                // changes, so a value set earlier may be altered here.
                ud.Minimum = lower;
                ud.Maximum = upper;
                // Step is 10^-point: point 0 gives 1, point 1 gives 0.1, point 2 gives 0.01
                // (mouseSmoothingRate steps by 0.01 across -100 to 100).
                ud.Increment = (decimal)(1.0 / Math.Pow(10, point));
                ud.DecimalPlaces = point;
            }
            else
                label.Text = caption;
        }
    }

    /// <summary>
    /// A text option: only the caption reaches the label, and the default string stays here for the
    /// caller.
    /// </summary>
    class SettingString
    {
        public string caption;
        public string defaultValue;
        public void SetSetting(Label label)
        {
            label.Text = caption;
        }
    }

    /// <summary>
    /// Gamma option with a caption and a double default; no range is kept, so SetSetting only
    /// labels.
    /// </summary>
    class SettingGammaValue
    {
        public string caption;
        public double defaultValue;
        public void SetSetting(Label label)
        {
            label.Text = caption;
        }
    }

    /// <summary>
    /// Quality option with a caption and an integer default, read with getSettingInt.
    /// </summary>
    class SettingQualityLevel
    {
        public string caption;
        public int defaultValue;
        public void SetSetting(Label label)
        {
            label.Text = caption;
        }
    }

    // 解像度の設定
    class SettingScreen
    {
        /// <summary>
        /// caption and defaultValue come from screen_caption and screen_default; defaultValue is a
        /// "WIDTHxHEIGHT" string such as "1280x720".
        /// </summary>
        public string caption;
        public string defaultValue;
        /// <summary>
        /// Filled by LoadIni from the keys screen1, screen2, … in order; entries are stored as
        /// written, duplicates included.
        /// </summary>
        public List<string> values = new List<string>();
        public void SetSetting(Label label)
        {
            label.Text = caption;
        }
        /// <summary>
        /// Splits on a lowercase 'x' and parses the part before it: "1280x720" gives 1280. When
        /// that part is not a valid integer, TryParse leaves 0, so "1920X1080" (capital X, no
        /// split) also gives 0. A null value throws.
        /// </summary>
        public static int GetWidth(string value)
        {
            string[] splits = value.Split('x');
            int width = 0;
            int.TryParse(splits[0], out width);
            return width;
        }
        /// <summary>
        /// Parses the part after the first 'x': "1280x720" gives 720. A string with no lowercase
        /// 'x' splits into one piece, so indexing the second piece throws IndexOutOfRangeException.
        /// A non-numeric part gives 0.
        /// </summary>
        public static int GetHeight(string value)
        {
            string[] splits = value.Split('x');
            int height = 0;
            int.TryParse(splits[1], out height);
            return height;
        }
    }

    /// <summary>
    /// On/off option; the caption becomes the checkbox text, and the boolean default comes from
    /// getSettingBool.
    /// </summary>
    class SettingOnOff
    {
        public string caption;
        public bool defaultValue;
        public void SetSetting(CheckBox checkbox)
        {
            checkbox.Text = caption;
        }
    }

    // 環境設定用
    class Setting
    {
        /// <summary>
        /// Plain numeric defaults with no caption or range; each is read by LoadIni from a key of
        /// the same name and is 0 when the key is missing.
        /// </summary>
        public double lobbyPersonDirectionalLight_intensity_default;
        public double lobbyPersonDirectionalLight_localEulerAngle_x_default;
        public double lobbyPersonDirectionalLight_localEulerAngle_y_default;
        public double lobbyPersonDirectionalLight_localEulerAngle_z_default;
        public double personDirectionalLight_intensity_default;
        public double personDirectionalLight_localEulerAngle_x_default;
        public double personDirectionalLight_localEulerAngle_y_default;
        public double personDirectionalLight_localEulerAngle_z_default;
        public double hall192Position_x_default;
        public double hall192Position_y_default;
        public double hall192Position_z_default;
        public double hall64Position_x_default;
        public double hall64Position_y_default;
        public double hall64Position_z_default;
        public double hall8Position_x_default;
        public double hall8Position_y_default;
        public double hall8Position_z_default;
        public double hall192Angle_x_default;
        public double hall192Angle_y_default;
        public double hall192Angle_z_default;
        public double hall64Angle_x_default;
        public double hall64Angle_y_default;
        public double hall64Angle_z_default;
        public double hall8Angle_x_default;
        public double hall8Angle_y_default;
        public double hall8Angle_z_default;

        /// <summary>
        /// Unicode marshalling binds the wide-character entry point. The API copies the value, or
        /// lpDefault when the key or file is missing, into the buffer, truncating it to nSize - 1
        /// characters.
        /// </summary>
        [DllImport("KERNEL32.DLL", CharSet = CharSet.Unicode)]
        public static extern uint GetPrivateProfileString(
            string lpAppName, //セクションの名前
            string lpKeyName, //キーの名前
            string lpDefault, //キーが見つからないときに返す文字列
            System.Text.StringBuilder lpReturnedString, //取得した文字列を受け取るStringBuilder
            uint nSize, //取得する文字列のバッファのサイズ
            string lpFileName //INIファイルの名前
        );

        // フルスクリーン
        public SettingOnOff isFullScreen = new SettingOnOff();

        // 解像度の設定
        public SettingScreen screen = new SettingScreen();


        /// <summary>
        /// The descriptor fields are created at construction so LoadIni can assign their members
        /// without null checks; until LoadIni runs, captions are null and the numbers are zero.
        /// </summary>
        public SettingNumericUpDown rotateSpeed_mouse = new SettingNumericUpDown();
        public SettingNumericUpDown rotateSpeed_arrow = new SettingNumericUpDown();
        public SettingNumericUpDown moveSpeed_pc = new SettingNumericUpDown();
        public SettingNumericUpDown moveSpeed_wheel = new SettingNumericUpDown();
        public SettingNumericUpDown dashMoveSpeedRate = new SettingNumericUpDown();
        public SettingNumericUpDown cameraPitchUpperLimit = new SettingNumericUpDown();
        public SettingNumericUpDown cameraPitchUnderLimit = new SettingNumericUpDown();
        public SettingNumericUpDown mouseSmoothingRate = new SettingNumericUpDown();


        /// <summary>
        /// Their built-in bounds are both 1.0, so unless the ini widens the range SetSetting shows
        /// them as fixed and disables the control.
        /// </summary>
        public SettingNumericUpDown optionRotateSpeedRate = new SettingNumericUpDown();
        public SettingNumericUpDown optionMoveSpeedRate = new SettingNumericUpDown();

        public SettingNumericUpDown optionEnvironmentRate = new SettingNumericUpDown();
        public SettingNumericUpDown optionBGMRate = new SettingNumericUpDown();
        public SettingString optionBGMName = new SettingString();

        public SettingNumericUpDown showroomBGMRate = new SettingNumericUpDown();
        public SettingString showroomBGMName = new SettingString();

        public SettingNumericUpDown boothRangeUnderLimit = new SettingNumericUpDown();
        public SettingNumericUpDown boothObjectRangeUnderLimit = new SettingNumericUpDown();
        public SettingNumericUpDown boothRange = new SettingNumericUpDown();
        public SettingNumericUpDown boothObjectRange = new SettingNumericUpDown();
        public SettingOnOff isRangeAutoControl = new SettingOnOff();



        public SettingGammaValue gammaValue = new SettingGammaValue();

        public SettingQualityLevel qualityLevel = new SettingQualityLevel();

        // サーバ関連の設定
        public SettingNumericUpDown dataValidTime = new SettingNumericUpDown();
        public SettingNumericUpDown sendRecordTime = new SettingNumericUpDown();

        /// <summary>
        /// Built-in default is "ON", unlike the other on/off options, which default to "OFF".
        /// </summary>
        public SettingOnOff update = new SettingOnOff();

        // 設定ファイルを読み込む
        public void LoadIni()
        {
            // Reads options one after another; a failure stops the sequence, so options later in
            // the list keep whatever values they held before the call.
            try
            {
                rotateSpeed_mouse.caption = getSettingString("rotateSpeed_mouse_caption", "マウスの反応速度(向き)");
                // Each numeric option reads five keys: <name>_caption, _lower, _upper, _point and
                // _default. The second argument is the text used when the key is absent, and it
                // goes through the same parsing as a value from the file.
                rotateSpeed_mouse.lower = getSettingDecimal("rotateSpeed_mouse_lower ", "1");
                rotateSpeed_mouse.upper = getSettingDecimal("rotateSpeed_mouse_upper  ", "50");
                rotateSpeed_mouse.point = getSettingInt("rotateSpeed_mouse_point  ", "0");
                rotateSpeed_mouse.defaultValue = getSettingDouble("rotateSpeed_mouse_default", "20");

                rotateSpeed_arrow.caption = getSettingString("rotateSpeed_arrow_caption", "矢印キーの反応速度(向き)");
                rotateSpeed_arrow.lower = getSettingDecimal("rotateSpeed_arrow_lower  ", "1");
                rotateSpeed_arrow.upper = getSettingDecimal("rotateSpeed_arrow_upper  ", "50");
                rotateSpeed_arrow.point = getSettingInt("rotateSpeed_arrow_point  ", "0");
                rotateSpeed_arrow.defaultValue = getSettingDouble("rotateSpeed_arrow_default", "40");

                moveSpeed_pc.caption = getSettingString("moveSpeed_pc_caption", "歩く速さ[↑]");
                moveSpeed_pc.lower = getSettingDecimal("moveSpeed_pc_lower  ", "0.1");
                moveSpeed_pc.upper = getSettingDecimal("moveSpeed_pc_upper  ", "2");
                moveSpeed_pc.point = getSettingInt("moveSpeed_pc_point  ", "1");
                moveSpeed_pc.defaultValue = getSettingDouble("moveSpeed_pc_default", "1");

                moveSpeed_wheel.caption = getSettingString("moveSpeed_wheel_caption", "マウスホイールで進む距離の調整");
                moveSpeed_wheel.lower = getSettingDecimal("moveSpeed_wheel_lower  ", "1");
                moveSpeed_wheel.upper = getSettingDecimal("moveSpeed_wheel_upper  ", "3");
                moveSpeed_wheel.point = getSettingInt("moveSpeed_wheel_point  ", "1");
                moveSpeed_wheel.defaultValue = getSettingDouble("moveSpeed_wheel_default", "2");

                dashMoveSpeedRate.caption = getSettingString("dashMoveSpeedRate_caption", "走る速さ[Shift]+[↑]操作時の速度");
                dashMoveSpeedRate.lower = getSettingDecimal("dashMoveSpeedRate_lower  ", "1.1");
                dashMoveSpeedRate.upper = getSettingDecimal("dashMoveSpeedRate_upper  ", "2.5");
                dashMoveSpeedRate.point = getSettingInt("dashMoveSpeedRate_point  ", "1");
                dashMoveSpeedRate.defaultValue = getSettingDouble("dashMoveSpeedRate_default", "2");

                cameraPitchUpperLimit.caption = getSettingString("cameraPitchUpperLimit_caption", "上向きの上限角度");
                cameraPitchUpperLimit.lower = getSettingDecimal("cameraPitchUpperLimit_lower  ", "10");
                cameraPitchUpperLimit.upper = getSettingDecimal("cameraPitchUpperLimit_upper  ", "90");
                cameraPitchUpperLimit.point = getSettingInt("cameraPitchUpperLimit_point  ", "0");
                cameraPitchUpperLimit.defaultValue = getSettingDouble("cameraPitchUpperLimit_default", "20");

                cameraPitchUnderLimit.caption = getSettingString("cameraPitchUnderLimit_caption", "下向きの下限角度");
                // The lower pitch limit runs over negative angles, -90 to -10, with -30 as the
                // default.
                cameraPitchUnderLimit.lower = getSettingDecimal("cameraPitchUnderLimit_lower  ", "-90");
                cameraPitchUnderLimit.upper = getSettingDecimal("cameraPitchUnderLimit_upper  ", "-10");
                cameraPitchUnderLimit.point = getSettingInt("cameraPitchUnderLimit_point  ", "0");
                cameraPitchUnderLimit.defaultValue = getSettingDouble("cameraPitchUnderLimit_default", "-30");

                mouseSmoothingRate.caption = getSettingString("mouseSmoothingRate_caption", "マウススムージングの掛かり具合");
                // The range spans negative values, and point 2 gives two decimal places, matching
                // the 0.5 default.
                mouseSmoothingRate.lower = getSettingDecimal("mouseSmoothingRate_lower  ", "-100");
                mouseSmoothingRate.upper = getSettingDecimal("mouseSmoothingRate_upper  ", "100");
                mouseSmoothingRate.point = getSettingInt("mouseSmoothingRate_point  ", "2");
                mouseSmoothingRate.defaultValue = getSettingDouble("mouseSmoothingRate_default", "0.5");

                optionRotateSpeedRate.caption = getSettingString("optionRotateSpeedRate_caption", "回転速度倍率");
                optionRotateSpeedRate.lower = getSettingDecimal("optionRotateSpeedRate_lower  ", "1.0");
                optionRotateSpeedRate.upper = getSettingDecimal("optionRotateSpeedRate_upper  ", "1.0");
                optionRotateSpeedRate.point = getSettingInt("optionRotateSpeedRate_point  ", "1");
                optionRotateSpeedRate.defaultValue = getSettingDouble("optionRotateSpeedRate_default", "1.0");

                optionMoveSpeedRate.caption = getSettingString("optionMoveSpeedRate_caption", "移動速度倍率");
                optionMoveSpeedRate.lower = getSettingDecimal("optionMoveSpeedRate_lower  ", "1.0");
                optionMoveSpeedRate.upper = getSettingDecimal("optionMoveSpeedRate_upper  ", "1.0");
                optionMoveSpeedRate.point = getSettingInt("optionMoveSpeedRate_point  ", "1");
                optionMoveSpeedRate.defaultValue = getSettingDouble("optionMoveSpeedRate_default", "1.0");

                optionEnvironmentRate.caption = getSettingString("optionEnvironmentRate_caption", "足音や選択時の環境音の大きさ");
                // This range sits mostly below zero (-80 to 20) with a default of -30.
                optionEnvironmentRate.lower = getSettingDecimal("optionEnvironmentRate_lower  ", "-80");
                optionEnvironmentRate.upper = getSettingDecimal("optionEnvironmentRate_upper  ", "20");
                optionEnvironmentRate.point = getSettingInt("optionEnvironmentRate_point  ", "0");
                optionEnvironmentRate.defaultValue = getSettingDouble("optionEnvironmentRate_default", "-30");

                optionBGMRate.caption = getSettingString("optionBGMRate_caption", "会場の雰囲気BGM音量");
                optionBGMRate.lower = getSettingDecimal("optionBGMRate_lower  ", "0");
                optionBGMRate.upper = getSettingDecimal("optionBGMRate_upper  ", "1");
                optionBGMRate.point = getSettingInt("optionBGMRate_point  ", "2");
                optionBGMRate.defaultValue = getSettingDouble("optionBGMRate_default", "0.5");

                optionBGMName.caption = getSettingString("optionBGMName_caption", "BGMファイル名（雑踏感など）");
                // For text options only the caption and a default string are read, with no range
                // keys.
                optionBGMName.defaultValue = getSettingString("optionBGMName_default", "Exhibition_hall");

                showroomBGMRate.caption = getSettingString("showroomBGMRate_caption", "ショールームのBGM音量");
                showroomBGMRate.lower = getSettingDecimal("showroomBGMRate_lower  ", "0");
                showroomBGMRate.upper = getSettingDecimal("showroomBGMRate_upper  ", "1");
                showroomBGMRate.point = getSettingInt("showroomBGMRate_point  ", "2");
                showroomBGMRate.defaultValue = getSettingDouble("showroomBGMRate_default", "0.5");

                showroomBGMName.caption = getSettingString("showroomBGMName_caption", "ショールームのBGMファイル名");
                showroomBGMName.defaultValue = getSettingString("showroomBGMName_default", "CelticMusic");

                boothRangeUnderLimit.caption = getSettingString("boothRangeUnderLimit_caption", "ブース表示範囲の下限");
                boothRangeUnderLimit.lower = getSettingDecimal("boothRangeUnderLimit_lower  ", "0");
                boothRangeUnderLimit.upper = getSettingDecimal("boothRangeUnderLimit_upper  ", "200");
                boothRangeUnderLimit.point = getSettingInt("boothRangeUnderLimit_point  ", "0");
                boothRangeUnderLimit.defaultValue = getSettingDouble("boothRangeUnderLimit_default", "0");

                boothObjectRangeUnderLimit.caption = getSettingString("boothObjectRangeUnderLimit_caption", "ブースオブジェクト表示範囲の下限");
                boothObjectRangeUnderLimit.lower = getSettingDecimal("boothObjectRangeUnderLimit_lower  ", "0");
                boothObjectRangeUnderLimit.upper = getSettingDecimal("boothObjectRangeUnderLimit_upper  ", "200");
                boothObjectRangeUnderLimit.point = getSettingInt("boothObjectRangeUnderLimit_point  ", "0");
                boothObjectRangeUnderLimit.defaultValue = getSettingDouble("boothObjectRangeUnderLimit_default", "0");

                boothRange.caption = getSettingString("boothRange_caption", "ブース表示範囲");
                boothRange.lower = getSettingDecimal("boothRange_lower  ", "0");
                boothRange.upper = getSettingDecimal("boothRange_upper  ", "200");
                boothRange.point = getSettingInt("boothRange_point  ", "0");
                boothRange.defaultValue = getSettingDouble("boothRange_default", "50");

                boothObjectRange.caption = getSettingString("boothObjectRange_caption", "ブースオブジェクト表示範囲");
                boothObjectRange.lower = getSettingDecimal("boothObjectRange_lower  ", "0");
                boothObjectRange.upper = getSettingDecimal("boothObjectRange_upper  ", "200");
                boothObjectRange.point = getSettingInt("boothObjectRange_point  ", "0");
                boothObjectRange.defaultValue = getSettingDouble("boothObjectRange_default", "30");

                isRangeAutoControl.caption = getSettingString("isRangeAutoControl_caption", "表示範囲を自動で調整する");
                // getSettingBool maps the default "OFF" to false; only "on" in any letter case
                // gives true.
                isRangeAutoControl.defaultValue = getSettingBool("isRangeAutoControl_default", "OFF");



                gammaValue.caption = getSettingString("gammaValue_caption", "展示ホール全体の明るさ(ガンマ補正)");
                gammaValue.defaultValue = getSettingDouble("gammaValue_default", "1.0");

                qualityLevel.caption = getSettingString("qualityLevel_caption", "VRオブジェクトの描画品質");
                // Parsed as an integer, so a decimal such as "3.0" in the ini raises an exception
                // naming qualityLevel_default.
                qualityLevel.defaultValue = getSettingInt("qualityLevel_default", "3");

                dataValidTime.caption = getSettingString("dataValidTime_caption", "会場データの保持時間(分)");
                dataValidTime.lower = getSettingDecimal("dataValidTime_lower  ", "0");
                dataValidTime.upper = getSettingDecimal("dataValidTime_upper  ", "720");
                dataValidTime.point = getSettingInt("dataValidTime_point  ", "0");
                dataValidTime.defaultValue = getSettingDouble("dataValidTime_default", "120");

                sendRecordTime.caption = getSettingString("sendRecordTime_caption", "行動履歴のアップロード間隔(秒)");
                sendRecordTime.lower = getSettingDecimal("sendRecordTime_lower  ", "10");
                sendRecordTime.upper = getSettingDecimal("sendRecordTime_upper  ", "3600");
                sendRecordTime.point = getSettingInt("sendRecordTime_point  ", "0");
                sendRecordTime.defaultValue = getSettingDouble("sendRecordTime_default", "60");

                screen.caption = getSettingString("screen_caption", "解像度");
                screen.defaultValue = getSettingString("screen_default", "1280x720");
                // Scans screen1, screen2, … and stops at the first missing or empty key, using ""
                // as the fallback to mark the end. A gap ends the list: with screen1 and screen3
                // present but not screen2, only screen1 is taken. The list is not cleared first,
                // so each call to LoadIni appends again.
                int idx = 1;
                while (true)
                {
                    string value = getSettingString("screen" + idx.ToString(), "");
                    if (value == "")
                        break;
                    screen.values.Add(value);
                    ++idx;
                }

                // FullScreen
                isFullScreen.caption = getSettingString("isFullScreen_caption", "フルスクリーン");
                // The fullscreen and update flags are read last among the descriptors, after the
                // resolution list.
                isFullScreen.defaultValue = getSettingBool("isFullScreen_default", "OFF");

                update.caption = getSettingString("update_caption", "更新チェック");
                update.defaultValue = getSettingBool("update_default", "ON");

                // Lighting and hall placement values fall back to "0" when absent, so a missing
                // key gives 0.0 rather than an error.
                lobbyPersonDirectionalLight_intensity_default = getSettingDouble("lobbyPersonDirectionalLight_intensity_default", "0");
                lobbyPersonDirectionalLight_localEulerAngle_x_default = getSettingDouble("lobbyPersonDirectionalLight_localEulerAngle_x_default", "0");
                lobbyPersonDirectionalLight_localEulerAngle_y_default = getSettingDouble("lobbyPersonDirectionalLight_localEulerAngle_y_default", "0");
                lobbyPersonDirectionalLight_localEulerAngle_z_default = getSettingDouble("lobbyPersonDirectionalLight_localEulerAngle_z_default", "0");

                personDirectionalLight_intensity_default = getSettingDouble("personDirectionalLight_intensity_default", "0");
                personDirectionalLight_localEulerAngle_x_default = getSettingDouble("personDirectionalLight_localEulerAngle_x_default", "0");
                personDirectionalLight_localEulerAngle_y_default = getSettingDouble("personDirectionalLight_localEulerAngle_y_default", "0");
                personDirectionalLight_localEulerAngle_z_default = getSettingDouble("personDirectionalLight_localEulerAngle_z_default", "0");

                hall192Position_x_default = getSettingDouble("hall192Position_x_default", "0");
                hall192Position_y_default = getSettingDouble("hall192Position_y_default", "0");
                hall192Position_z_default = getSettingDouble("hall192Position_z_default", "0");
                hall64Position_x_default = getSettingDouble("hall64Position_x_default", "0");
                hall64Position_y_default = getSettingDouble("hall64Position_y_default", "0");
                hall64Position_z_default = getSettingDouble("hall64Position_z_default", "0");
                hall8Position_x_default = getSettingDouble("hall8Position_x_default", "0");
                hall8Position_y_default = getSettingDouble("hall8Position_y_default", "0");
                hall8Position_z_default = getSettingDouble("hall8Position_z_default", "0");

                hall192Angle_x_default = getSettingDouble("hall192Angle_x_default", "0");
                hall192Angle_y_default = getSettingDouble("hall192Angle_y_default", "0");
                hall192Angle_z_default = getSettingDouble("hall192Angle_z_default", "0");
                hall64Angle_x_default = getSettingDouble("hall64Angle_x_default", "0");
                hall64Angle_y_default = getSettingDouble("hall64Angle_y_default", "0");
                hall64Angle_z_default = getSettingDouble("hall64Angle_z_default", "0");
                hall8Angle_x_default = getSettingDouble("hall8Angle_x_default", "0");
                hall8Angle_y_default = getSettingDouble("hall8Angle_y_default", "0");
                hall8Angle_z_default = getSettingDouble("hall8Angle_z_default", "0");

            }
            catch (Exception err)
            {
                // The caught error is rethrown as a plain Exception carrying only its message,
                // such as a conversion message ending in ":" plus the key; the original exception
                // type and stack trace are not kept.
                throw new Exception(err.Message);
            }
        }

        /// <summary>
        /// Rebuilds the file path on every call and reads from the fixed section "setting". The
        /// value comes back through a 1024-character buffer, so longer values are cut short. A
        /// missing file or key yields default_string unchanged.
        /// </summary>
        private string getSettingString(string key, string default_string)
        {
            string path = Path.Combine(Program.m_targetPath, "Exhibition", "FPSControllerParameter.ini");


            System.Text.StringBuilder lpReturnString = new System.Text.StringBuilder(1024);
            //取得した文字列を受け取るStringBuilder

            GetPrivateProfileString("setting", key, default_string, lpReturnString, (uint)lpReturnString.Capacity, path);
            //取得

            return lpReturnString.ToString();
        }

        /// <summary>
        /// Parses with Convert.ToDecimal, which follows the current thread culture. On failure the
        /// message gets ":" and the key appended, e.g. a non-numeric boothRange_upper gives the
        /// FormatException text followed by ":boothRange_upper  ". An empty value from the file
        /// also fails this way.
        /// </summary>
        private decimal getSettingDecimal(string key, string default_string)
        {
            string str = getSettingString(key, default_string);
            try
            {
                return Convert.ToDecimal(str);
            }
            catch (Exception err)
            {
                throw new Exception(err.Message + ":" + key);
            }
        }

        /// <summary>
        /// Only whole numbers are accepted: "1.5" raises FormatException and values beyond the int
        /// range raise OverflowException, both rethrown with ":" and the key added.
        /// </summary>
        private int getSettingInt(string key, string default_string)
        {
            string str = getSettingString(key, default_string);
            try
            {
                return Convert.ToInt32(str);
            }
            catch (Exception err)
            {
                throw new Exception(err.Message + ":" + key);
            }
        }

        /// <summary>
        /// Same wrapping as the decimal reader; the result feeds the defaultValue fields and the
        /// plain double settings.
        /// </summary>
        private double getSettingDouble(string key, string default_string)
        {
            string str = getSettingString(key, default_string);
            try
            {
                return Convert.ToDouble(str);
            }
            catch (Exception err)
            {
                throw new Exception(err.Message + ":" + key);
            }
        }

        /// <summary>
        /// Compares the lowercased value with "on": "ON" and "On" give true, while anything else,
        /// including "true", "1" or an empty value, gives false. It never throws on bad text.
        /// </summary>
        private bool getSettingBool(string key, string default_string)
        {
            bool bOn = false;
            string str = getSettingString(key, default_string);
            if (str.ToLower() == "on")
                bOn = true;
            return bOn;
        }
    }
}
