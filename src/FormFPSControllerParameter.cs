/*
 * Runs a modal dialog that edits the exhibition's control parameters and a few launcher options.
 * On load it first reads the ini-based Setting, which sets up each label and input and builds a
 * default parameter set. It then fills the controls from FPSControllerParameter.json, falling back
 * to those defaults if the file cannot be read. Saving merges the control values into the existing
 * JSON, so keys this form does not edit survive, and writes the splash image, lobby display and
 * entry URL through Program's VRStart helpers. Two independent MCI aliases let the user preview
 * the exhibition and showroom BGM, and only one of them plays at a time.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Json;
using System.IO;
using Newtonsoft.Json.Linq;

namespace VR_Start
{
	public partial class FormFPSControllerParameter : Form
	{
		#region "API"
		/// <summary>
		/// Sends a text command to the Windows MCI layer; a return of 0 means success, and a
		/// non-zero return is treated as failure by the play helpers below.
		/// </summary>
		[DllImport("winmm.dll", CharSet = CharSet.Auto)]
		private static extern int mciSendString(string command, System.Text.StringBuilder buffer, int bufferSize, IntPtr hwndCallback);
		#endregion

		//	PRIVATE

		VE_VERSION m_vLocal;
		/// <summary>
		/// Starts as a plain instance, and set_setting overwrites every field from the ini
		/// defaults. It is the fallback when the JSON cannot be read and the source that a reset
		/// loads into the controls.
		/// </summary>
		VE_FPSControllerParameter m_parameter_default = new VE_FPSControllerParameter();
		/// <summary>
		/// The update default from the ini; a reset puts it back into the auto-update checkbox,
		/// which is not part of the parameter JSON.
		/// </summary>
		bool m_update_default = true;
		/// <summary>
		/// Loaded in Load and read again later: set_value takes the resolution list from it, and a
		/// reset save takes the default light, position and angle values from it.
		/// </summary>
		Setting m_setting = new Setting();

		/// <summary>
		/// The two aliases must differ so that both previews can be open as separate MCI devices
		/// and their status can be queried separately.
		/// </summary>
		readonly string aliasName = "ExhibitionBGM";
		readonly string showroomAliasName = "ExhibitionShowRoomBGM";

		/// <summary>
		/// Set only by the reset dialog and never cleared here, so every save after a reset also
		/// rewrites the extra keys in SaveFPSControllerParameter.
		/// </summary>
		bool m_resetFlag = false;	//	[リセット]ボタン押下フラグ

		//	PUBLIC

		public FormFPSControllerParameter(VE_VERSION vLocal)
		{
			// 初期化
			InitializeComponent();
			// Kept only to pass to Program.SetReplaceString when the power icon is clicked.
			m_vLocal = vLocal;
		}

		/// <summary>
		/// The order matters: set_setting must run before set_value, because set_value reads
		/// m_parameter_default for the quality labels and m_setting for the resolution list.
		/// </summary>
		private void FormFPSControllerParameter_Load(object sender, EventArgs e)
		{
			//	設定を得る
			try
			{
				// Any failure reading the ini stops the dialog before any control is filled.
				m_setting.LoadIni();
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(this, "設定の読込みでエラーが発生しました\n\n" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Setting DialogResult on a modal form ends it, so the dialog returns Cancel
				// straight after the error message.
				this.DialogResult = DialogResult.Cancel;
				return;
			}
			// set_setting shows its own error message and returns false, so here only the dialog
			// result is set.
			if (!set_setting(m_setting))
			{
				this.DialogResult = DialogResult.Cancel;
				return;
			}

			//	操作パラメータを得る
			try
			{
				// The same path is written by SaveFPSControllerParameter.
				string path = Path.Combine(Program.m_targetPath, "Exhibition", "FPSControllerParameter.json");
				// Reads the file into the typed parameter class. If the cast gives null, set_value
				// dereferences it, throws, and the catch below takes over.
				System.Runtime.Serialization.Json.DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(VE_FPSControllerParameter));
				using (System.IO.FileStream fileStream = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read))
				{
					VE_FPSControllerParameter parameter = ser.ReadObject(fileStream) as VE_FPSControllerParameter;
					// bReset false so the splash image list is built and its stored choice is
					// selected.
					set_value(parameter, false);
					set_now_value(parameter);
				}
			}
			catch
			{
				// A missing, unreadable or malformed file shows the defaults and blank "( )"
				// current values instead of failing the dialog.
				set_value(m_parameter_default, false);
				clear_now_value();
			}

			//	自動更新を得る
			checkBox_update.Checked = Program.LoadUpdate();

			//	新規登録URLを得る
			textBoxEx_entryUrl.Text = Program.GetVRStartJson( "entry_url", "" );

			//	[リセット]ボタンのテキストをセットする
			button_reset.Text = Program.GetVRStartIni("msg35", "リセット");

			//	[新規登録URL]ラベルをセットする
			label_entryUrl.Text = Program.GetVRStartIni("msg36", "新規登録URL");
		}

		/// <summary>
		/// UIを配置する
		/// </summary>
		private bool set_setting(Setting setting)
		{
			// Hands each label and input to its setting entry, then copies every setting's default
			// value into m_parameter_default. An exception in either part shows a message and
			// returns false, and fields already copied stay as they are.
			bool bResult = false;
			try
			{
				//	各項目のUIを整える
				setting.rotateSpeed_mouse.SetSetting(label_rotateSpeed_mouse, numericUpDown_rotateSpeed_mouse);
				// The same pairing is used for each numeric setting: its label and its
				// NumericUpDown go to the matching entry in Setting.
				setting.rotateSpeed_arrow.SetSetting(label_rotateSpeed_arrow, numericUpDown_rotateSpeed_arrow);
				setting.moveSpeed_pc.SetSetting(label_moveSpeed_pc, numericUpDown_moveSpeed_pc);
				setting.moveSpeed_wheel.SetSetting(label_moveSpeed_wheel, numericUpDown_moveSpeed_wheel);
				setting.dashMoveSpeedRate.SetSetting(label_dashMoveSpeedRate, numericUpDown_dashMoveSpeedRate);
				setting.cameraPitchUpperLimit.SetSetting(label_cameraPitchUpperLimit, numericUpDown_cameraPitchUpperLimit);
				setting.cameraPitchUnderLimit.SetSetting(label_cameraPitchUnderLimit, numericUpDown_cameraPitchUnderLimit);
				setting.mouseSmoothingRate.SetSetting(label_mouseSmoothingRate, numericUpDown_mouseSmoothingRate);
				setting.optionRotateSpeedRate.SetSetting(label_optionRotateSpeedRate, numericUpDown_optionRotateSpeedRate);
				setting.optionMoveSpeedRate.SetSetting(label_optionMoveSpeedRate, numericUpDown_optionMoveSpeedRate);
				setting.optionEnvironmentRate.SetSetting(label_optionEnvironmentRate, numericUpDown_optionEnvironmentRate);
				setting.optionBGMRate.SetSetting(label_optionBGMRate, numericUpDown_optionBGMRate);
				// Name, gamma, quality and resolution entries receive only their label; their
				// combo boxes are filled by set_value instead.
				setting.optionBGMName.SetSetting(label_optionBGMName);
				setting.showroomBGMRate.SetSetting(label_showroomBGMRate, numericUpDown_showroomBGMRate);
				setting.showroomBGMName.SetSetting(label_showroomBGMName);
				setting.boothRangeUnderLimit.SetSetting(label_boothRangeUnderLimit, numericUpDown_boothRangeUnderLimit);
				setting.boothObjectRangeUnderLimit.SetSetting(label_boothObjectRangeUnderLimit, numericUpDown_boothObjectRangeUnderLimit);
				setting.boothRange.SetSetting(label_boothRange, numericUpDown_boothRange);
				setting.boothObjectRange.SetSetting(label_boothObjectRange, numericUpDown_boothObjectRange);
				setting.gammaValue.SetSetting(label_gammaValue);
				setting.qualityLevel.SetSetting(label_qualityLevel);
				setting.dataValidTime.SetSetting(label_dataValidTime, numericUpDown_dataValidTime);
				setting.sendRecordTime.SetSetting(label_sendRecordTime, numericUpDown_sendRecordTime);
				setting.screen.SetSetting(label_resolution);
				// The checkbox settings receive the checkbox itself.
				setting.isRangeAutoControl.SetSetting(checkBox_isRangeAutoControl);
				setting.isFullScreen.SetSetting(checkBox_isFullScreen);
				setting.update.SetSetting(checkBox_update);

				//	設定のref値で、default用のVE_FPSControllerParameterを構成する
				m_parameter_default.RotateSpeed_mouse = setting.rotateSpeed_mouse.defaultValue;
				// Each parameter field takes the defaultValue of the setting of the same name.
				m_parameter_default.RotateSpeed_arrow = setting.rotateSpeed_arrow.defaultValue;
				m_parameter_default.MoveSpeed_pc = setting.moveSpeed_pc.defaultValue;
				m_parameter_default.MoveSpeed_wheel = setting.moveSpeed_wheel.defaultValue;
				m_parameter_default.DashMoveSpeedRate = setting.dashMoveSpeedRate.defaultValue;
				m_parameter_default.CameraPitchUpperLimit = setting.cameraPitchUpperLimit.defaultValue;
				m_parameter_default.CameraPitchUnderLimit = setting.cameraPitchUnderLimit.defaultValue;
				m_parameter_default.MouseSmoothingRate = setting.mouseSmoothingRate.defaultValue;
				m_parameter_default.OptionRotateSpeedRate = setting.optionRotateSpeedRate.defaultValue;
				m_parameter_default.OptionMoveSpeedRate = setting.optionMoveSpeedRate.defaultValue;
				m_parameter_default.OptionEnvironmentRate = setting.optionEnvironmentRate.defaultValue;
				m_parameter_default.OptionBGMRate = setting.optionBGMRate.defaultValue;
				m_parameter_default.OptionBGMName = setting.optionBGMName.defaultValue;
				m_parameter_default.ShowroomBGMRate = setting.showroomBGMRate.defaultValue;
				m_parameter_default.ShowroomBGMName = setting.showroomBGMName.defaultValue;
				m_parameter_default.BoothRangeUnderLimit = setting.boothRangeUnderLimit.defaultValue;
				m_parameter_default.BoothObjectRangeUnderLimit = setting.boothObjectRangeUnderLimit.defaultValue;
				m_parameter_default.BoothRange = setting.boothRange.defaultValue;
				m_parameter_default.BoothObjectRange = setting.boothObjectRange.defaultValue;
				m_parameter_default.GammaValue = setting.gammaValue.defaultValue;
				m_parameter_default.QualityLevel = setting.qualityLevel.defaultValue;
				m_parameter_default.DataValidTime = setting.dataValidTime.defaultValue;
				m_parameter_default.SendRecordTime = setting.sendRecordTime.defaultValue;
				// The default resolution is held as one string; SettingScreen splits it into the
				// width and height stored here.
				m_parameter_default.ScreenWidth = SettingScreen.GetWidth(setting.screen.defaultValue);
				m_parameter_default.ScreenHeight = SettingScreen.GetHeight(setting.screen.defaultValue);
				m_parameter_default.IsRangeAutoControl = setting.isRangeAutoControl.defaultValue;
				m_parameter_default.IsFullScreen = setting.isFullScreen.defaultValue;
				// Kept apart from the parameter object because auto-update is saved through
				// Program.SaveUpdate, not in the JSON.
				m_update_default = setting.update.defaultValue;

				//	成功終了
				bResult = true;
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(this, "設定の読込みでエラーが発生しました\n\n" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// False here makes Load cancel the dialog.
			return bResult;
		}

		//	現在値を表示する
		void set_now_value(VE_FPSControllerParameter parameter)
		{
			// Shows the value read from the file in parentheses next to each input, matching the
			// "( ) is the current value" note on the form. Numbers use their default ToString
			// formatting.
			textBox_rotateSpeed_mouse_now.Text = "(" + parameter.RotateSpeed_mouse.ToString() + ")";
			textBox_rotateSpeed_arrow_now.Text = "(" + parameter.RotateSpeed_arrow.ToString() + ")";
			textBox_moveSpeed_pc_now.Text = "(" + parameter.MoveSpeed_pc.ToString() + ")";
			textBox_moveSpeed_wheel_now.Text = "(" + parameter.MoveSpeed_wheel.ToString() + ")";
			textBox_dashMoveSpeedRate_now.Text = "(" + parameter.DashMoveSpeedRate.ToString() + ")";
			textBox_cameraPitchUpperLimit_now.Text = "(" + parameter.CameraPitchUpperLimit.ToString() + ")";
			textBox_cameraPitchUnderLimit_now.Text = "(" + parameter.CameraPitchUnderLimit.ToString() + ")";
			textBox_mouseSmoothingRate_now.Text = "(" + parameter.MouseSmoothingRate.ToString() + ")";
			textBox_optionRotateSpeedRate_now.Text = "(" + parameter.OptionRotateSpeedRate.ToString() + ")";
			textBox_optionMoveSpeedRate_now.Text = "(" + parameter.OptionMoveSpeedRate.ToString() + ")";
			textBox_optionEnvironmentRate_now.Text = "(" + parameter.OptionEnvironmentRate.ToString() + ")";
			textBox_optionBGMRate_now.Text = "(" + parameter.OptionBGMRate.ToString() + ")";
			// Names are strings and are used without conversion; a null name shows as "()".
			textBox_optionBGMName_now.Text = "(" + parameter.OptionBGMName + ")";
			textBox_showroomBGMRate_now.Text = "(" + parameter.ShowroomBGMRate.ToString() + ")";
			textBox_showroomBGMName_now.Text = "(" + parameter.ShowroomBGMName + ")";
			textBox_boothRangeUnderLimit_now.Text = "(" + parameter.BoothRangeUnderLimit.ToString() + ")";
			textBox_boothObjectRangeUnderLimit_now.Text = "(" + parameter.BoothObjectRangeUnderLimit.ToString() + ")";
			textBox_boothRange_now.Text = "(" + parameter.BoothRange.ToString() + ")";
			textBox_boothObjectRange_now.Text = "(" + parameter.BoothObjectRange.ToString() + ")";
			textBox_gammaValue_now.Text = "(" + parameter.GammaValue.ToString() + ")";
			textBox_qualityLevel_now.Text = "(" + parameter.QualityLevel.ToString() + ")";
			textBox_dataValidTime_now.Text = "(" + parameter.DataValidTime.ToString() + ")";
			textBox_sendRecordTime_now.Text = "(" + parameter.SendRecordTime.ToString() + ")";
			// Shown as "WxH", the same form used to match the resolution list in set_value.
			textBox_resolution_now.Text = "(" + parameter.ScreenWidth.ToString() + "x" + parameter.ScreenHeight.ToString() + ")";
		}

		//	現在値をクリアする
		void clear_now_value()
		{
			// Used when the file could not be read, so the current-value boxes show empty brackets
			// instead of the designer's placeholder text.
			textBox_rotateSpeed_mouse_now.Text = "( )";
			textBox_rotateSpeed_arrow_now.Text = "( )";
			textBox_moveSpeed_pc_now.Text = "( )";
			textBox_moveSpeed_wheel_now.Text = "( )";
			textBox_dashMoveSpeedRate_now.Text = "( )";
			textBox_cameraPitchUpperLimit_now.Text = "( )";
			textBox_cameraPitchUnderLimit_now.Text = "( )";
			textBox_mouseSmoothingRate_now.Text = "( )";
			textBox_optionRotateSpeedRate_now.Text = "( )";
			textBox_optionMoveSpeedRate_now.Text = "( )";
			textBox_optionEnvironmentRate_now.Text = "( )";
			textBox_optionBGMRate_now.Text = "( )";
			textBox_optionBGMName_now.Text = "( )";
			textBox_showroomBGMRate_now.Text = "( )";
			textBox_showroomBGMName_now.Text = "( )";
			textBox_boothRangeUnderLimit_now.Text = "( )";
			textBox_boothObjectRangeUnderLimit_now.Text = "( )";
			textBox_boothRange_now.Text = "( )";
			textBox_boothObjectRange_now.Text = "( )";
			textBox_gammaValue_now.Text = "( )";
			textBox_qualityLevel_now.Text = "( )";
			textBox_dataValidTime_now.Text = "( )";
			textBox_sendRecordTime_now.Text = "( )";
			textBox_resolution_now.Text = "( )";
		}

		/// <summary>
		/// Clamps the value into the control's range before assigning it, because
		/// NumericUpDown.Value throws on out-of-range values. For example, a mouse rotate speed of
		/// 1500 against a maximum of 1000 shows 1000, and a screen height of 0 against a minimum of
		/// 600 shows 600.
		/// </summary>
		void set_numericUpDown_value(NumericUpDown nud, double value)
		{
			// The comparison is done in double so that a value far outside the decimal range is
			// still caught by the clamp.
			if (value < (double)nud.Minimum)
			{
				nud.Value = nud.Minimum;
			}
			else
			{
				if (value > (double)nud.Maximum)
				{
					nud.Value = nud.Maximum;
				}
				else
				{
					// Only in-range values reach the decimal cast.
					nud.Value = (decimal)value;
				}
			}
		}

		//	UIに値をセットする
		void set_value(VE_FPSControllerParameter parameter, bool bReset)
		{
			//-------------------------------
			//	マウス感度
			//-------------------------------
			set_numericUpDown_value(numericUpDown_rotateSpeed_mouse, parameter.RotateSpeed_mouse);

			//-------------------------------
			//	矢印操作感度
			//-------------------------------
			set_numericUpDown_value(numericUpDown_rotateSpeed_arrow, parameter.RotateSpeed_arrow);

			//-------------------------------
			//	WSAD操作感度
			//-------------------------------
			set_numericUpDown_value(numericUpDown_moveSpeed_pc, parameter.MoveSpeed_pc);

			//	ホイール操作感度
			set_numericUpDown_value(numericUpDown_moveSpeed_wheel, parameter.MoveSpeed_wheel);

			//-------------------------------
			//	ダッシュ移動倍率
			//-------------------------------
			set_numericUpDown_value(numericUpDown_dashMoveSpeedRate, parameter.DashMoveSpeedRate);

			//-------------------------------
			//	ピッチ上限
			//-------------------------------
			set_numericUpDown_value(numericUpDown_cameraPitchUpperLimit, parameter.CameraPitchUpperLimit);

			//-----------------------------
			//	ピッチ下限
			//-----------------------------
			set_numericUpDown_value(numericUpDown_cameraPitchUnderLimit, parameter.CameraPitchUnderLimit);

			//-------------------------------
			//	マウススムージング操作感度
			//-------------------------------
			set_numericUpDown_value(numericUpDown_mouseSmoothingRate, parameter.MouseSmoothingRate);

			//-------------------------------
			//	オプション回転速度の倍率
			//-------------------------------
			set_numericUpDown_value(numericUpDown_optionRotateSpeedRate, parameter.OptionRotateSpeedRate);

			//-------------------------------
			//	オプション移動速度の倍率
			//-------------------------------
			set_numericUpDown_value(numericUpDown_optionMoveSpeedRate, parameter.OptionMoveSpeedRate);

			//-------------------------------
			//	オプション環境音の大きさ
			//-------------------------------
			set_numericUpDown_value(numericUpDown_optionEnvironmentRate, parameter.OptionEnvironmentRate);

			//-------------------------------
			//	オプションBGMの大きさ
			//-------------------------------
			set_numericUpDown_value(numericUpDown_optionBGMRate, parameter.OptionBGMRate);

			//-------------------------------
			//	オプションBGMのファイル名
			//-------------------------------
			comboBox_optionBGMName.Items.Clear();
			// Items are BGM objects; the list shows the name without extension, and the file name
			// is kept for building the preview path.
			comboBox_optionBGMName.DisplayMember = "name";
			comboBox_optionBGMName.ValueMember = "filename";
			// The same folder feeds both BGM lists and both preview paths.
			string bgmFolder = Path.Combine(Program.m_targetPath, "Exhibition", "BGM");
			if (Directory.Exists(bgmFolder))
			{
				// Every file in the folder is listed, whatever its extension.
				string[] fileList = Directory.GetFiles(bgmFolder, "*.*");
				for (int i = 0; i < fileList.Length; i++)
				{
					string name = Path.GetFileNameWithoutExtension(fileList[i]);
					string filename = Path.GetFileName(fileList[i]);
					comboBox_optionBGMName.Items.Add(new BGM() { name = name, filename = filename });
					// Names match without regard to case, and the stored name has no extension, so
					// "Theme" selects "theme.mp3".
					if (parameter.OptionBGMName != null && name.ToLower() == parameter.OptionBGMName.ToLower())
					{
						comboBox_optionBGMName.SelectedIndex = i;
					}
				}
				// With no match, the first entry is selected, so a saved name that no longer
				// exists is replaced on the next save.
				if(comboBox_optionBGMName.Items.Count > 0)
				{
					if(comboBox_optionBGMName.SelectedIndex < 0)
					{
						comboBox_optionBGMName.SelectedIndex = 0;
					}
				}
			}
			// With no BGM folder or no files in it, preview is disabled, and a saved name is still
			// shown and saved back unchanged.
			button_play.Enabled = comboBox_optionBGMName.Items.Count > 0;
			// The comparison is only against "", so any other stored name becomes a single
			// placeholder item with an empty file name.
			if(comboBox_optionBGMName.Items.Count == 0 && parameter.OptionBGMName != "")
			{
				comboBox_optionBGMName.Items.Add(new BGM() { name = parameter.OptionBGMName, filename = "" });
				comboBox_optionBGMName.SelectedIndex = 0;
				// The placeholder has no file, so preview stays off.
				button_play.Enabled = false;
			}

			//-------------------------------
			//	SHOWROOM BGMの大きさ
			//-------------------------------
			set_numericUpDown_value(numericUpDown_showroomBGMRate, parameter.ShowroomBGMRate);

			//-------------------------------
			//	SHOWROOM BGMのファイル名
			//-------------------------------
			comboBox_showroomBGMName.Items.Clear();
			comboBox_showroomBGMName.DisplayMember = "name";
			comboBox_showroomBGMName.ValueMember = "filename";
			// The folder is scanned a second time for the showroom list, with the same matching
			// rules as the exhibition list.
			if (Directory.Exists(bgmFolder))
			{
				string[] fileList = Directory.GetFiles(bgmFolder, "*.*");
				for (int i = 0; i < fileList.Length; i++)
				{
					string name = Path.GetFileNameWithoutExtension(fileList[i]);
					string filename = Path.GetFileName(fileList[i]);
					comboBox_showroomBGMName.Items.Add(new BGM() { name = name, filename = filename });
					if(parameter.ShowroomBGMName != null)
					{
						if (name.ToLower() == parameter.ShowroomBGMName.ToLower())
						{
							comboBox_showroomBGMName.SelectedIndex = i;
						}
					}
				}
				// Same fallback as the exhibition list: with no match, the first file is selected.
				if (comboBox_showroomBGMName.Items.Count > 0)
				{
					if (comboBox_showroomBGMName.SelectedIndex < 0)
					{
						comboBox_showroomBGMName.SelectedIndex = 0;
					}
				}
			}
			// Same fallback as above: with no files its preview button is disabled, and a saved
			// name is kept.
			button_showroom_play.Enabled = comboBox_showroomBGMName.Items.Count > 0;
			if (comboBox_showroomBGMName.Items.Count == 0 && parameter.ShowroomBGMName != "")
			{
				// Same placeholder rule as the exhibition list.
				comboBox_showroomBGMName.Items.Add(new BGM() { name = parameter.ShowroomBGMName, filename = "" });
				comboBox_showroomBGMName.SelectedIndex = 0;
				button_showroom_play.Enabled = false;
			}

			//-------------------------------
			//	ブース表示下限範囲
			//-------------------------------
			set_numericUpDown_value(numericUpDown_boothRangeUnderLimit, parameter.BoothRangeUnderLimit);

			//-------------------------------
			//	ブースオブジェクト表示下限範囲
			//-------------------------------
			set_numericUpDown_value(numericUpDown_boothObjectRangeUnderLimit, parameter.BoothObjectRangeUnderLimit);

			//-------------------------------
			//	ブース表示範囲
			//-------------------------------
			set_numericUpDown_value(numericUpDown_boothRange, parameter.BoothRange);

			//-------------------------------
			//	ブースオブジェクト表示範囲
			//-------------------------------
			set_numericUpDown_value(numericUpDown_boothObjectRange, parameter.BoothObjectRange);

			//-------------------------------
			//	ガンマ値
			//-------------------------------
			comboBox_gammaValue.Items.Clear();
			// Ordered from darkest (1.4) to brightest (0.6) in steps of 0.2; the number before the
			// space is parsed back on save.
			comboBox_gammaValue.Items.Add("1.4 暗い");
			comboBox_gammaValue.Items.Add("1.2 少し暗い");
			comboBox_gammaValue.Items.Add("1.0 標準");
			comboBox_gammaValue.Items.Add("0.8 少し明るい");
			comboBox_gammaValue.Items.Add("0.6 明るい");
			// Maps a gamma value to an index: 1.0 gives round(10/2)=5, then 5-3=2, then 4-2=2,
			// which is "1.0". 1.4 gives 7, 4, 0, and 0.6 gives 3, 0, 4. A value between two steps
			// rounds away from zero, so 1.1 gives 5.5, rounded to 6, which is index 1, "1.2".
			int gammaIndex = 4 - ((int)Math.Round((parameter.GammaValue * 10) / 2d, MidpointRounding.AwayFromZero) - 3);
			// Values outside 0.6–1.4 clamp to an end entry; 2.0 gives index -3, which becomes 0.
			comboBox_gammaValue.SelectedIndex = Math.Max(0, Math.Min(4, gammaIndex));

			//-------------------------------
			//	クオリティレベル
			//-------------------------------
			comboBox_qualityLevel.Items.Clear();
			// The default level is clamped to 0–5, and the matching entry gets the "(標準)" marker.
			int quality_default = m_parameter_default.QualityLevel;
			quality_default = Math.Max(0, Math.Min(5, quality_default));
			comboBox_qualityLevel.Items.Add(quality_default == 0 ? "0:とても低い(標準)" : "0:とても低い");
			comboBox_qualityLevel.Items.Add(quality_default == 1 ? "1:低い(標準)" : "1:低い");
			comboBox_qualityLevel.Items.Add(quality_default == 2 ? "2:中程度(標準)" : "2:中程度");
			comboBox_qualityLevel.Items.Add(quality_default == 3 ? "3:高い(標準)" : "3:高い");
			comboBox_qualityLevel.Items.Add(quality_default == 4 ? "4:とても高い(標準)" : "4:とても高い");
			comboBox_qualityLevel.Items.Add(quality_default == 5 ? "5:最高(標準)" : "5:最高");
			// The item index equals the quality level, and save writes the index back; a stored 7
			// selects level 5.
			comboBox_qualityLevel.SelectedIndex = Math.Max(0, Math.Min(5, parameter.QualityLevel));

			//-------------------------------
			//	データキャッシュ保持時間
			//-------------------------------
			set_numericUpDown_value(numericUpDown_dataValidTime, parameter.DataValidTime);

			//-------------------------------
			//	行動履歴キャッシュ保持時間
			//-------------------------------
			set_numericUpDown_value(numericUpDown_sendRecordTime, parameter.SendRecordTime);

			//-------------------------------
			//	解像度
			//-------------------------------
			comboBox_resolution.Items.Clear();
			// Each ini resolution string is listed, and the default gets a "(標準)" suffix; the
			// change handler splits on '(' and ')' to strip it.
			foreach (string strDefinition in m_setting.screen.values)
			{
				string strDefault = m_setting.screen.defaultValue;
				comboBox_resolution.Items.Add(strDefinition + ((strDefinition == strDefault) ? "(標準)" : ""));
			}
			// "others" is always the last item and means a free width and height.
			comboBox_resolution.Items.Add("others");
			// Starts on "others", so a saved size not in the list, e.g. 1234x567, selects
			// "others".
			int resolutionIndex = comboBox_resolution.Items.Count - 1;
			string strNow = parameter.ScreenWidth.ToString() + "x" + parameter.ScreenHeight.ToString();
			for (int i = 0; i < m_setting.screen.values.Count; i++)
			{
				if (m_setting.screen.values[i] == strNow)
				{
					resolutionIndex = i;
					break;
				}
			}
			// After Items.Clear this always changes the index, so
			// comboBox_resolution_SelectedIndexChanged runs and overwrites the size boxes (with
			// the primary screen size for "others"). The two lines below must come after it to
			// restore the saved size.
			comboBox_resolution.SelectedIndex = resolutionIndex;
			// Clamped to the designer range of 800–9999 wide and 600–9999 high.
			set_numericUpDown_value(numericUpDown_screenWidth, parameter.ScreenWidth);
			set_numericUpDown_value(numericUpDown_screenHeight, parameter.ScreenHeight);

			//-------------------------------
			//	表示範囲を自動調整する
			//-------------------------------
			checkBox_isRangeAutoControl.Checked = parameter.IsRangeAutoControl;

			//-------------------------------
			//	フルスクリーン
			//-------------------------------
			checkBox_isFullScreen.Checked = parameter.IsFullScreen;

			//-------------------------------
			//	起動画像
			//-------------------------------
			if (!bReset)
			{
				// Only rebuilt on a normal load, so a reset leaves the user's splash choice alone.
				comboBox_splashFile.Items.Clear();
				comboBox_splashFile.Items.Add("Splash.gif");
				comboBox_splashFile.Items.Add("showroom.png");
				comboBox_splashFile.SelectedIndex = 0;
				// The stored name is shown as the current value even if it matches neither item;
				// in that case index 0 stays selected.
				string fileSelected = Program.GetVRStartJson("Splash_file", "Splash.gif");
				textBox_splashFile_now.Text = "(" + fileSelected + ")";
				for (int i = 0; i < comboBox_splashFile.Items.Count; i++)
				{
					// Case-insensitive match against the two fixed file names.
					if (comboBox_splashFile.Items[i].ToString().ToLower() == fileSelected.ToLower())
					{
						comboBox_splashFile.SelectedIndex = i;
					}
				}
			}

			//-------------------------------
			//	ロビー表示
			//-------------------------------
			comboBox_lobbyDisplay.Items.Clear();
			comboBox_lobbyDisplay.Items.Add("自動");
			comboBox_lobbyDisplay.Items.Add("表示する");
			comboBox_lobbyDisplay.Items.Add("表示しない");
			// The stored value is shown as the current value in both the load and the reset case.
			string paramSelected = Program.GetVRStartJson("LobbyDisplay", "AUTO");
			textBox_lobbyDisplay_now.Text = "(" + paramSelected + ")";
			if(bReset)
            {
				// A reset selects automatic lobby display whatever was stored.
				paramSelected = "AUTO";
			}
			int lobbyDisplayIndex = 0;
			// "ON" selects index 1 and "OFF" index 2; anything else, "AUTO" included, stays on
			// index 0. SaveSetting maps these indexes back to the same strings.
			switch (paramSelected.ToUpper())
			{
				case "ON":
					lobbyDisplayIndex = 1;
					break;
				case "OFF":
					lobbyDisplayIndex = 2;
					break;
			}
			comboBox_lobbyDisplay.SelectedIndex = lobbyDisplayIndex;
		}

		//	FPSの各パラメータのjsonファイル保存
		bool SaveFPSControllerParameter()
		{
			// Returns true only when the file was fully written; any exception shows a message and
			// returns false.
			bool bResult = false;
			// The same file Load reads.
			string path = Path.Combine(Program.m_targetPath, "Exhibition", "FPSControllerParameter.json");

			try
			{
				JObject objRoot;

				//	ファイルが存在するかどうかを検査する
				if (File.Exists(path))
				{
					//	ファイルが存在する
					string json = System.IO.File.ReadAllText(path);
					// Parsing the existing file keeps every key this form does not set. A
					// malformed file throws here, before anything is written, so it is left
					// unchanged.
					objRoot = JObject.Parse(json);
				}
				else
                {
					//	ファイルが存在しない
					objRoot = new JObject();
                }

				//-------------------------------
				//	マウス感度
				//-------------------------------
				objRoot["rotateSpeed_mouse"] = (double)numericUpDown_rotateSpeed_mouse.Value;

				//-------------------------------
				//	矢印操作感度
				//-------------------------------
				objRoot["rotateSpeed_arrow"] = (double)numericUpDown_rotateSpeed_arrow.Value;

				//-------------------------------
				//	WSAD操作感度
				//-------------------------------
				objRoot["moveSpeed_pc"] = (double)numericUpDown_moveSpeed_pc.Value;

				//-------------------------------
				//	ホイール操作感度
				//-------------------------------
				objRoot["moveSpeed_wheel"] = (double)numericUpDown_moveSpeed_wheel.Value;

				//-------------------------------
				//	ダッシュ移動倍率
				//-------------------------------
				objRoot["dashMoveSpeedRate"] = (double)numericUpDown_dashMoveSpeedRate.Value;

				//-------------------------------
				//	ピッチ上限
				//-------------------------------
				objRoot["cameraPitchUpperLimit"] = (double)numericUpDown_cameraPitchUpperLimit.Value;

				//-----------------------------
				//	ピッチ下限
				//-----------------------------
				objRoot["cameraPitchUnderLimit"] = (double)numericUpDown_cameraPitchUnderLimit.Value;

				//-------------------------------
				//	マウス感度
				//-------------------------------
				objRoot["rotateSpeed_mouse"] = (double)numericUpDown_rotateSpeed_mouse.Value;

				//-------------------------------
				//	マウススムージング操作感度
				//-------------------------------
				objRoot["mouseSmoothingRate"] = (double)numericUpDown_mouseSmoothingRate.Value;

				//-------------------------------
				//	オプション回転速度の倍率
				//-------------------------------
				objRoot["optionRotateSpeedRate"] = (double)numericUpDown_optionRotateSpeedRate.Value;

				//-------------------------------
				//	オプション移動速度の倍率
				//-------------------------------
				objRoot["optionMoveSpeedRate"] = (double)numericUpDown_optionMoveSpeedRate.Value;

				//-------------------------------
				//	オプション環境音の大きさ
				//-------------------------------
				objRoot["optionEnvironmentRate"] = (double)numericUpDown_optionEnvironmentRate.Value;

				//-------------------------------
				//	オプションBGMの大きさ
				//-------------------------------
				objRoot["optionBGMRate"] = (double)numericUpDown_optionBGMRate.Value;

				//-------------------------------
				//	オプションBGMのファイル名
				//-------------------------------
				if (comboBox_optionBGMName.SelectedItem != null)
				{
					// Stores the name without extension, which is what set_value matches against;
					// if nothing is selected, the old key value is kept.
					BGM bgm = (BGM)comboBox_optionBGMName.SelectedItem;
					objRoot["optionBGMName"] = bgm.name;
				}

				//-------------------------------
				//	SHOWROOM BGMの大きさ
				//-------------------------------
				objRoot["showroomBGMRate"] = (double)numericUpDown_showroomBGMRate.Value;

				//-------------------------------
				//	SHOWROOM BGMのファイル名
				//-------------------------------
				if (comboBox_showroomBGMName.SelectedItem != null)
				{
					// Same rule as the exhibition BGM name.
					BGM bgm = (BGM)comboBox_showroomBGMName.SelectedItem;
					objRoot["showroomBGMName"] = bgm.name;
				}

				//-------------------------------
				//	ブース表示下限範囲
				//-------------------------------
				objRoot["boothRangeUnderLimit"] = (double)numericUpDown_boothRangeUnderLimit.Value;

				//-------------------------------
				//	ブースオブジェクト表示下限範囲
				//-------------------------------
				objRoot["boothObjectRangeUnderLimit"] = (double)numericUpDown_boothObjectRangeUnderLimit.Value;

				//-------------------------------
				//	ブース表示範囲
				//-------------------------------
				objRoot["boothRange"] = (double)numericUpDown_boothRange.Value;

				//-------------------------------
				//	ブースオブジェクト表示範囲
				//-------------------------------
				objRoot["boothObjectRange"] = (double)numericUpDown_boothObjectRange.Value;

				//-------------------------------
				//	ガンマ値
				//-------------------------------
				string[] splitGammaValue = comboBox_gammaValue.SelectedItem.ToString().Split(' ');
				// Takes the number before the first space, so "0.8 少し明るい" stores 0.8.
				objRoot["gammaValue"] = double.Parse(splitGammaValue[0]);

				//-------------------------------
				//	クオリティレベル
				//-------------------------------
				objRoot["qualityLevel"] = comboBox_qualityLevel.SelectedIndex;

				//-------------------------------
				//	データキャッシュ保持時間
				//-------------------------------
				objRoot["dataValidTime"] = (double)numericUpDown_dataValidTime.Value;

				//-------------------------------
				//	行動履歴キャッシュ保持時間
				//-------------------------------
				objRoot["sendRecordTime"] = (double)numericUpDown_sendRecordTime.Value;

				//-------------------------------
				//	解像度
				//-------------------------------
				objRoot["screenWidth"] = (int)numericUpDown_screenWidth.Value;
				// Width and height are stored as integers, unlike the other numeric values, which
				// are stored as doubles.
				objRoot["screenHeight"] = (int)numericUpDown_screenHeight.Value;

				//-------------------------------
				//	表示範囲を自動調整する
				//-------------------------------
				objRoot["isRangeAutoControl"] = checkBox_isRangeAutoControl.Checked;

				//-------------------------------
				//	フルスクリーン
				//-------------------------------
				objRoot["isFullScreen"] = checkBox_isFullScreen.Checked;

				//-------------------------------
				//	[リセット]ボタンが押されていたら
				//	リセット対象の変数を通常に戻す
				//-------------------------------
				if (m_resetFlag)
				{
					//	前回ダウンロード時刻
					objRoot["prevDownloadTime"] = new JArray();

					//	招待コード
					objRoot["prevInviteCode"] = "";

					//	person用DirectionalLight
					objRoot["personDirectionalLight"] = new JObject();
					// Each nested object is first created and then filled through the indexer;
					// writing into it before it exists would fail.
					objRoot["personDirectionalLight"]["intensity"] = m_setting.personDirectionalLight_intensity_default;
					objRoot["personDirectionalLight"]["localEulerAngle"] = new JObject();
					objRoot["personDirectionalLight"]["localEulerAngle"]["x"] = m_setting.personDirectionalLight_localEulerAngle_x_default;
					objRoot["personDirectionalLight"]["localEulerAngle"]["y"] = m_setting.personDirectionalLight_localEulerAngle_y_default;
					objRoot["personDirectionalLight"]["localEulerAngle"]["z"] = m_setting.personDirectionalLight_localEulerAngle_z_default;

					//	ロビー用DirectionalLight
					objRoot["lobbyPersonDirectionalLight"] = new JObject();
					objRoot["lobbyPersonDirectionalLight"]["intensity"] = m_setting.lobbyPersonDirectionalLight_intensity_default;
					objRoot["lobbyPersonDirectionalLight"]["localEulerAngle"] = new JObject();
					objRoot["lobbyPersonDirectionalLight"]["localEulerAngle"]["x"] = m_setting.lobbyPersonDirectionalLight_localEulerAngle_x_default;
					objRoot["lobbyPersonDirectionalLight"]["localEulerAngle"]["y"] = m_setting.lobbyPersonDirectionalLight_localEulerAngle_y_default;
					objRoot["lobbyPersonDirectionalLight"]["localEulerAngle"]["z"] = m_setting.lobbyPersonDirectionalLight_localEulerAngle_z_default;
					objRoot["lobbyPersonDirectionalLight"]["localEulerAngle"] = new JObject();
					objRoot["lobbyPersonDirectionalLight"]["localEulerAngle"]["x"] = m_setting.lobbyPersonDirectionalLight_localEulerAngle_x_default;
					objRoot["lobbyPersonDirectionalLight"]["localEulerAngle"]["y"] = m_setting.lobbyPersonDirectionalLight_localEulerAngle_y_default;
					objRoot["lobbyPersonDirectionalLight"]["localEulerAngle"]["z"] = m_setting.lobbyPersonDirectionalLight_localEulerAngle_z_default;

					//	192人用位置
					objRoot["hall192Position"] = new JObject();
					objRoot["hall192Position"]["x"] = m_setting.hall192Position_x_default;
					objRoot["hall192Position"]["y"] = m_setting.hall192Position_y_default;
					objRoot["hall192Position"]["z"] = m_setting.hall192Position_z_default;

					//	64人用位置
					objRoot["hall64Position"] = new JObject();
					objRoot["hall64Position"]["x"] = m_setting.hall64Position_x_default;
					objRoot["hall64Position"]["y"] = m_setting.hall64Position_y_default;
					objRoot["hall64Position"]["z"] = m_setting.hall64Position_z_default;

					//	8人用位置
					objRoot["hall8Position"] = new JObject();
					objRoot["hall8Position"]["x"] = m_setting.hall8Position_x_default;
					objRoot["hall8Position"]["y"] = m_setting.hall8Position_y_default;
					objRoot["hall8Position"]["z"] = m_setting.hall8Position_z_default;

					//	192人用角度
					objRoot["hall192Angle"] = new JObject();
					objRoot["hall192Angle"]["x"] = m_setting.hall192Angle_x_default;
					objRoot["hall192Angle"]["y"] = m_setting.hall192Angle_y_default;
					objRoot["hall192Angle"]["z"] = m_setting.hall192Angle_z_default;

					//	64人用角度
					objRoot["hall64Angle"] = new JObject();
					objRoot["hall64Angle"]["x"] = m_setting.hall64Angle_x_default;
					objRoot["hall64Angle"]["y"] = m_setting.hall64Angle_y_default;
					objRoot["hall64Angle"]["z"] = m_setting.hall64Angle_z_default;

					//	8人用角度
					objRoot["hall8Angle"] = new JObject();
					objRoot["hall8Angle"]["x"] = m_setting.hall8Angle_x_default;
					objRoot["hall8Angle"]["y"] = m_setting.hall8Angle_y_default;
					objRoot["hall8Angle"]["z"] = m_setting.hall8Angle_z_default;
				}

				// FileMode.Create truncates the file, but only after every value above has been
				// set, so an earlier exception leaves the old file intact.
				using (System.IO.FileStream stream = System.IO.File.Open(path, System.IO.FileMode.Create))
				{
					using (System.IO.StreamWriter sw = new System.IO.StreamWriter(stream))
					{
						using (Newtonsoft.Json.JsonTextWriter wr = new Newtonsoft.Json.JsonTextWriter(sw))
						{
							// Indented output using one tab per level.
							wr.Formatting = Newtonsoft.Json.Formatting.Indented;
							wr.IndentChar = '\t';
							wr.Indentation = 1;
							objRoot.WriteTo(wr);
						}
					}
				}
				bResult = true;
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(this, "操作パラメータの保存" + "\n\n" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return bResult;
		}


		//	すべてのパラメータの保存
		bool SaveSetting()
		{
			// Both parts always run even if the first fails, and each reports its own error; the
			// result is true only if both succeeded.
			bool bResult = false;
			bool bDone1 = false;
			bool bDone2 = false;

			//	FPSの各パラメータのjsonファイル保存
			bDone1 = SaveFPSControllerParameter();

			//	その他のパラメータの保存
			try
			{

				//-------------------------------
				//	自動更新
				//-------------------------------
				Program.SaveUpdate(checkBox_update.Checked);

				//-------------------------------
				//	起動画像
				//	VRStart.jsonへ
				//-------------------------------
				Program.WriteVRStartJson("Splash_file", comboBox_splashFile.Text);

				//-------------------------------
				//	ロビー表示
				//	VRStart.jsonへ
				//-------------------------------
				string lobbyDisplay = "AUTO";
				// Index 1 maps to "ON", 2 to "OFF", and any other to "AUTO", mirroring the parsing
				// in set_value.
				switch (comboBox_lobbyDisplay.SelectedIndex)
				{
					case 1:
						lobbyDisplay = "ON";
						break;
					case 2:
						lobbyDisplay = "OFF";
						break;
				}
				Program.WriteVRStartJson("LobbyDisplay", lobbyDisplay);

				//-------------------------------
				//	新規登録URL
				//	VRStart.jsonへ
				//-------------------------------
				Program.WriteVRStartJson("entry_url", textBoxEx_entryUrl.Text.Trim());

				// Reached only if auto-update and all three VRStart values were written.
				bDone2 = true;
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(this, "操作パラメータ以外の保存" + "\n\n" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			//	完了
			if (bDone1 && bDone2)
			{
				bResult = true;
			}
			return bResult;
		}

		/// <summary>
		/// If saving fails, the dialog stays open after the error message so the user can retry or
		/// cancel.
		/// </summary>
		private void buttonSave_Click(object sender, EventArgs e)
		{
			if (SaveSetting())
			{
				this.DialogResult = DialogResult.OK;
			}
		}

		//	解像度ドロップダウンが変化したら
		private void comboBox_resolution_SelectedIndexChanged(object sender, EventArgs e)
		{
			// For a listed size the item reads like "1920x1080(標準)" or "1280x720".
			string strResolution = comboBox_resolution.SelectedItem.ToString();
			if (strResolution == "others")
			{
				numericUpDown_screenWidth.Visible = true;
				numericUpDown_screenHeight.Visible = true;
				label_x.Visible = true;

				//	表示中の解像度
				int cx = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
				int cy = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
				set_numericUpDown_value(numericUpDown_screenWidth, cx);
				set_numericUpDown_value(numericUpDown_screenHeight, cy);
			}
			else
			{
				numericUpDown_screenWidth.Visible = false;
				numericUpDown_screenHeight.Visible = false;
				label_x.Visible = false;

				char[] splitChar = { 'x', '(', ')' };
				// Splitting on 'x', '(' and ')' gives "1920", "1080", "標準", "" for a marked item,
				// so the first two parts are the size.
				string[] splitResolution = strResolution.Split(splitChar);
				if (splitResolution.Length >= 2)
				{
					int x = 0, y = 0;
					try
					{
						// A parse failure leaves 0, which the clamp turns into 800 or 600.
						x = int.Parse(splitResolution[0]);
						y = int.Parse(splitResolution[1]);
					}
					catch
					{
					}
					set_numericUpDown_value(numericUpDown_screenWidth, x);
					set_numericUpDown_value(numericUpDown_screenHeight, y);
				}
			}
		}

		//	［キャンセル］ボタン押下
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
		//	[リセット]ボタン押下
		private void button_reset_Click(object sender, EventArgs e)
		{
			// Reset applies only when the dialog returns OK with its parameter checkbox ticked;
			// nothing is written until the user saves.
			using (FormReset f = new FormReset(false))
			{
				DialogResult dialogResult = f.ShowDialog(this);
				if (dialogResult == DialogResult.OK)
				{
					if (f.checkBox_resetParameter.Checked)
					{
						//	リセットを実行
						set_value(m_parameter_default, true);
						// Auto-update is reset separately because it is not part of the parameter
						// object.
						checkBox_update.Checked = m_update_default;
						m_resetFlag = true;	//	[リセット]ボタン押下フラグを立てる
					}
				}
			}
		}

		//	ディスプレイ画像クリック
		private void pictureBox_display_Click(object sender, EventArgs e)
		{
			// Shows a wait cursor while Windows opens the Display settings page.
			Cursor save = this.Cursor;
			this.Cursor = Cursors.WaitCursor;
			System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo()
			{
				FileName = "control.exe",
				Arguments = "/name Microsoft.Display",
			};
			// Process.Start returns once the process is launched, so the cursor is restored
			// straight away.
			System.Diagnostics.Process.Start(info);
			this.Cursor = save;
		}

		//	電源ボタンクリック
		private void pictureBox_power_Click(object sender, EventArgs e)
		{
			//	置き換え文字列をセットして
			//	ポータルボタン表示状態に戻る
			Program.SetReplaceString(this, m_vLocal);

			//	保存して
			this.SaveSetting();

			//	終了
			this.DialogResult = DialogResult.Yes;
		}

		//	試聴ボタン（展示場）
		private void button_play_Click(object sender, EventArgs e)
		{
			//	再生中なら止める
			if (BGM_is_play())
			{
				// Stopping also closes the alias, so the next click opens the file again.
				BGM_stop();
			}
			else
			{
				//	ドロップダウン（文字列）
				BGM bgm = (BGM)comboBox_optionBGMName.SelectedItem;

				//	得Vフォルダ内のファイルパス
				string filePath = Path.Combine(Program.m_targetPath, "Exhibition", "BGM", bgm.filename);

				//	再生
				BGM_play(filePath);
			}

			//	再生具合に応じてボタン設定
			if (BGM_is_play())
			{
				// Starting exhibition playback stops a running showroom preview through its own
				// handler, which also resets that button's image; that handler then sees this
				// alias playing and is not called back, because its own preview has stopped.
				button_play.Image = Properties.Resources.stop;
				if (showroomBGM_is_play())
				{
					button_showroom_play_Click(null, null);
				}
			}
			else
			{
				// If the open failed, the alias is not open, so the button keeps its play image.
				button_play.Image = Properties.Resources.play;
			}
		}

		//	試聴ボタン（SHOWROOM）
		private void button_showroom_play_Click(object sender, EventArgs e)
		{
			//	再生中なら止める
			if (showroomBGM_is_play())
			{
				showroomBGM_stop();
			}
			else
			{
				//	ドロップダウン（文字列）
				BGM bgm = (BGM)comboBox_showroomBGMName.SelectedItem;

				//	得Vフォルダ内のファイルパス
				string filePath = Path.Combine(Program.m_targetPath, "Exhibition", "BGM", bgm.filename);

				//	再生
				showroomBGM_play(filePath);
			}

			//	再生具合に応じてボタン設定
			if (showroomBGM_is_play())
			{
				// Mirror of the exhibition rule: starting this preview stops the exhibition one.
				button_showroom_play.Image = Properties.Resources.stop;
				if (BGM_is_play())
				{
					button_play_Click(null, null);
				}
			}
			else
			{
				button_showroom_play.Image = Properties.Resources.play;
			}
		}

		//	オプションBGMのファイル名が変化したとき
		private void comboBox_optionBGMName_SelectedIndexChanged(object sender, EventArgs e)
		{
			//	再生中なら止めて流しなおす
			if (BGM_is_play())
			{
				// Only while previewing; the list also changes during set_value, so a reset during
				// playback restarts the preview with the newly selected file.
				BGM_stop();
				BGM bgm = (BGM)comboBox_optionBGMName.SelectedItem;
				//	得Vフォルダ内のファイルパス
				string filePath = Path.Combine(Program.m_targetPath, "Exhibition", "BGM", bgm.filename);
				BGM_play(filePath);
			}
		}

		//	SHOWROOM BGMのファイル名が変化したとき
		private void comboBox_showroomBGMName_SelectedIndexChanged(object sender, EventArgs e)
		{
			//	再生中なら止めて流しなおす
			if (showroomBGM_is_play())
			{
				// Same restart rule as the exhibition list.
				showroomBGM_stop();
				BGM bgm = (BGM)comboBox_showroomBGMName.SelectedItem;
				//	得Vフォルダ内のファイルパス
				string filePath = Path.Combine(Program.m_targetPath, "Exhibition", "BGM", bgm.filename);
				showroomBGM_play(filePath);
			}
		}

		/// <summary>
		/// Changes the volume live while the preview plays; otherwise the new volume is applied at
		/// the next BGM_play.
		/// </summary>
		private void numericUpDown_optionBGMRate_ValueChanged(object sender, EventArgs e)
		{
			if (BGM_is_play())
			{
				BGM_volume();
			}
		}

		/// <summary>
		/// Same live volume rule for the showroom preview.
		/// </summary>
		private void numericUpDown_showroomBGMRate_ValueChanged(object sender, EventArgs e)
		{
			if (showroomBGM_is_play())
			{
				showroomBGM_volume();
			}
		}

		//	画面が閉じられる前に
		private void FormFPSControllerParameter_FormClosing(object sender, FormClosingEventArgs e)
		{
			//	保存
			if (e.CloseReason == CloseReason.UserClosing)
			{
				// Only closes the user starts are saved here; the save result is ignored, so the
				// form closes even if saving failed.
				SaveSetting();
			}
		}

		//	画面が閉じられたら
		private void FormFPSControllerParameter_FormClosed(object sender, FormClosedEventArgs e)
		{
			//	再生中なら止める
			if (BGM_is_play())
			{
				// Both previews are stopped and closed so that no MCI device stays open after the
				// dialog is gone.
				BGM_stop();
			}

			//	再生中なら止める
			if (showroomBGM_is_play())
			{
				showroomBGM_stop();
			}
		}

		#region "BGM再生"
		/// <summary>
		/// Queries the alias's mode; when the alias is not open, MCI fails and the buffer stays
		/// empty. Any open alias therefore counts as playing, whatever mode string comes back.
		/// </summary>
		bool BGM_is_play()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder(256);
			mciSendString("status " + aliasName + " mode", sb, sb.Capacity, IntPtr.Zero);
			if (sb.ToString() == "")
			{
				return false;
			}
			return true;
		}

		void BGM_play(string path)
		{
			// The path is quoted so that spaces in folder names work, and the file is opened as
			// mpegvideo so that setaudio volume can be used. On failure nothing is opened and
			// nothing plays.
			int result = mciSendString("open \"" + path + "\" type mpegvideo alias " + aliasName, null, 0, IntPtr.Zero);
			if (result != 0)
			{
				return;
			}
			// The volume is set before play so that playback starts at the chosen level.
			BGM_volume();
			// "repeat" loops the file until it is stopped.
			mciSendString("play " + aliasName + " repeat", null, 0, IntPtr.Zero);
		}

		void BGM_stop()
		{
			mciSendString("stop " + aliasName, null, 0, IntPtr.Zero);
			// Closing frees the alias so a later open under the same name succeeds.
			mciSendString("close " + aliasName, null, 0, IntPtr.Zero);
		}

		void BGM_volume()
		{
			// Maps the 0–1 rate onto the 0–1000 MCI volume scale, truncating; 0.35 becomes 350.
			int volume = (int)(numericUpDown_optionBGMRate.Value * 1000m);
			mciSendString("setaudio " + aliasName + " volume to " + volume.ToString(), null, 0, IntPtr.Zero);
		}
		#endregion

		#region "SHOWROOM再生"
		bool showroomBGM_is_play()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder(256);
			mciSendString("status " + showroomAliasName + " mode", sb, sb.Capacity, IntPtr.Zero);
			if (sb.ToString() == "")
			{
				return false;
			}
			return true;
		}

		void showroomBGM_play(string path)
		{
			// Same open rules as BGM_play, under the showroom alias.
			int result = mciSendString("open \"" + path + "\" type mpegvideo alias " + showroomAliasName, null, 0, IntPtr.Zero);
			if (result != 0)
			{
				return;
			}
			showroomBGM_volume();
			mciSendString("play " + showroomAliasName + " repeat", null, 0, IntPtr.Zero);
		}

		void showroomBGM_stop()
		{
			mciSendString("stop " + showroomAliasName, null, 0, IntPtr.Zero);
			// Frees the showroom alias for the next open.
			mciSendString("close " + showroomAliasName, null, 0, IntPtr.Zero);
		}

		void showroomBGM_volume()
		{
			// Same 0–1 to 0–1000 mapping, using the showroom rate.
			int volume = (int)(numericUpDown_showroomBGMRate.Value * 1000m);
			mciSendString("setaudio " + showroomAliasName + " volume to " + volume.ToString(), null, 0, IntPtr.Zero);
		}
		#endregion
	}
}
