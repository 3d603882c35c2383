namespace VR_Start
{
	partial class FormFPSControllerParameter
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFPSControllerParameter));
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.label_rotateSpeed_mouse = new System.Windows.Forms.Label();
			this.label_rotateSpeed_arrow = new System.Windows.Forms.Label();
			this.label_moveSpeed_pc = new System.Windows.Forms.Label();
			this.label_dashMoveSpeedRate = new System.Windows.Forms.Label();
			this.label_cameraPitchUpperLimit = new System.Windows.Forms.Label();
			this.label_mouseSmoothingRate = new System.Windows.Forms.Label();
			this.label_optionRotateSpeedRate = new System.Windows.Forms.Label();
			this.label_optionMoveSpeedRate = new System.Windows.Forms.Label();
			this.label_optionEnvironmentRate = new System.Windows.Forms.Label();
			this.label_optionBGMRate = new System.Windows.Forms.Label();
			this.label_optionBGMName = new System.Windows.Forms.Label();
			this.label_boothRangeUnderLimit = new System.Windows.Forms.Label();
			this.label_boothObjectRangeUnderLimit = new System.Windows.Forms.Label();
			this.label_boothRange = new System.Windows.Forms.Label();
			this.label_boothObjectRange = new System.Windows.Forms.Label();
			this.label_gammaValue = new System.Windows.Forms.Label();
			this.label_qualityLevel = new System.Windows.Forms.Label();
			this.label_resolution = new System.Windows.Forms.Label();
			this.comboBox_resolution = new System.Windows.Forms.ComboBox();
			this.label_cameraPitchUnderLimit = new System.Windows.Forms.Label();
			this.comboBox_qualityLevel = new System.Windows.Forms.ComboBox();
			this.label_x = new System.Windows.Forms.Label();
			this.button_reset = new System.Windows.Forms.Button();
			this.comboBox_optionBGMName = new System.Windows.Forms.ComboBox();
			this.comboBox_gammaValue = new System.Windows.Forms.ComboBox();
			this.textBox_gammaValue_now = new System.Windows.Forms.TextBox();
			this.textBox_rotateSpeed_mouse_now = new System.Windows.Forms.TextBox();
			this.textBox_rotateSpeed_arrow_now = new System.Windows.Forms.TextBox();
			this.textBox_moveSpeed_pc_now = new System.Windows.Forms.TextBox();
			this.textBox_dashMoveSpeedRate_now = new System.Windows.Forms.TextBox();
			this.textBox_cameraPitchUpperLimit_now = new System.Windows.Forms.TextBox();
			this.textBox_cameraPitchUnderLimit_now = new System.Windows.Forms.TextBox();
			this.textBox_mouseSmoothingRate_now = new System.Windows.Forms.TextBox();
			this.textBox_optionRotateSpeedRate_now = new System.Windows.Forms.TextBox();
			this.textBox_optionMoveSpeedRate_now = new System.Windows.Forms.TextBox();
			this.textBox_optionEnvironmentRate_now = new System.Windows.Forms.TextBox();
			this.textBox_optionBGMRate_now = new System.Windows.Forms.TextBox();
			this.textBox_boothRangeUnderLimit_now = new System.Windows.Forms.TextBox();
			this.textBox_boothObjectRangeUnderLimit_now = new System.Windows.Forms.TextBox();
			this.textBox_boothRange_now = new System.Windows.Forms.TextBox();
			this.textBox_boothObjectRange_now = new System.Windows.Forms.TextBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textBox_qualityLevel_now = new System.Windows.Forms.TextBox();
			this.textBox_resolution_now = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.numericUpDown_rotateSpeed_mouse = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_rotateSpeed_arrow = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_moveSpeed_pc = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_dashMoveSpeedRate = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_cameraPitchUpperLimit = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_cameraPitchUnderLimit = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_mouseSmoothingRate = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_optionRotateSpeedRate = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_optionMoveSpeedRate = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_optionEnvironmentRate = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_optionBGMRate = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_boothRangeUnderLimit = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_boothObjectRangeUnderLimit = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_boothRange = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_boothObjectRange = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_screenWidth = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_screenHeight = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.checkBox_isFullScreen = new System.Windows.Forms.CheckBox();
			this.checkBox_isRangeAutoControl = new System.Windows.Forms.CheckBox();
			this.pictureBox_power = new System.Windows.Forms.PictureBox();
			this.pictureBox_display = new System.Windows.Forms.PictureBox();
			this.checkBox_update = new System.Windows.Forms.CheckBox();
			this.textBox_optionBGMName_now = new System.Windows.Forms.TextBox();
			this.button_play = new System.Windows.Forms.Button();
			this.numericUpDown_moveSpeed_wheel = new System.Windows.Forms.NumericUpDown();
			this.textBox_moveSpeed_wheel_now = new System.Windows.Forms.TextBox();
			this.label_moveSpeed_wheel = new System.Windows.Forms.Label();
			this.numericUpDown_dataValidTime = new System.Windows.Forms.NumericUpDown();
			this.textBox_dataValidTime_now = new System.Windows.Forms.TextBox();
			this.label_dataValidTime = new System.Windows.Forms.Label();
			this.numericUpDown_sendRecordTime = new System.Windows.Forms.NumericUpDown();
			this.textBox_sendRecordTime_now = new System.Windows.Forms.TextBox();
			this.label_sendRecordTime = new System.Windows.Forms.Label();
			this.comboBox_splashFile = new System.Windows.Forms.ComboBox();
			this.textBox_splashFile_now = new System.Windows.Forms.TextBox();
			this.label_splashFile = new System.Windows.Forms.Label();
			this.comboBox_lobbyDisplay = new System.Windows.Forms.ComboBox();
			this.textBox_lobbyDisplay_now = new System.Windows.Forms.TextBox();
			this.label_lobbyDisplay = new System.Windows.Forms.Label();
			this.button_showroom_play = new System.Windows.Forms.Button();
			this.numericUpDown_showroomBGMRate = new System.Windows.Forms.NumericUpDown();
			this.textBox_showroomBGMName_now = new System.Windows.Forms.TextBox();
			this.textBox_showroomBGMRate_now = new System.Windows.Forms.TextBox();
			this.comboBox_showroomBGMName = new System.Windows.Forms.ComboBox();
			this.label_showroomBGMName = new System.Windows.Forms.Label();
			this.label_showroomBGMRate = new System.Windows.Forms.Label();
			this.label_entryUrl = new System.Windows.Forms.Label();
			this.textBoxEx_entryUrl = new VR_Start.TextBoxEx();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rotateSpeed_mouse)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rotateSpeed_arrow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_moveSpeed_pc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dashMoveSpeedRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cameraPitchUpperLimit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cameraPitchUnderLimit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_mouseSmoothingRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_optionRotateSpeedRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_optionMoveSpeedRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_optionEnvironmentRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_optionBGMRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_boothRangeUnderLimit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_boothObjectRangeUnderLimit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_boothRange)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_boothObjectRange)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_screenWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_screenHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_power)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_display)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_moveSpeed_wheel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dataValidTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sendRecordTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_showroomBGMRate)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonSave
			// 
			this.buttonSave.Location = new System.Drawing.Point(704, 20);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(116, 43);
			this.buttonSave.TabIndex = 26;
			this.buttonSave.Text = "OK";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(704, 140);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(116, 43);
			this.buttonCancel.TabIndex = 28;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// label_rotateSpeed_mouse
			// 
			this.label_rotateSpeed_mouse.AutoSize = true;
			this.label_rotateSpeed_mouse.Location = new System.Drawing.Point(20, 15);
			this.label_rotateSpeed_mouse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label_rotateSpeed_mouse.Name = "label_rotateSpeed_mouse";
			this.label_rotateSpeed_mouse.Size = new System.Drawing.Size(249, 17);
			this.label_rotateSpeed_mouse.TabIndex = 2;
			this.label_rotateSpeed_mouse.Text = "マウス操作によるカメラの回転速度[1～1000]";
			// 
			// label_rotateSpeed_arrow
			// 
			this.label_rotateSpeed_arrow.AutoSize = true;
			this.label_rotateSpeed_arrow.Location = new System.Drawing.Point(20, 63);
			this.label_rotateSpeed_arrow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label_rotateSpeed_arrow.Name = "label_rotateSpeed_arrow";
			this.label_rotateSpeed_arrow.Size = new System.Drawing.Size(241, 17);
			this.label_rotateSpeed_arrow.TabIndex = 3;
			this.label_rotateSpeed_arrow.Text = "矢印キーによるカメラの回転速度[1～1000]";
			// 
			// label_moveSpeed_pc
			// 
			this.label_moveSpeed_pc.AutoSize = true;
			this.label_moveSpeed_pc.Location = new System.Drawing.Point(20, 111);
			this.label_moveSpeed_pc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label_moveSpeed_pc.Name = "label_moveSpeed_pc";
			this.label_moveSpeed_pc.Size = new System.Drawing.Size(188, 17);
			this.label_moveSpeed_pc.TabIndex = 4;
			this.label_moveSpeed_pc.Text = "PC上での移動スピード[0.1～10]";
			// 
			// label_dashMoveSpeedRate
			// 
			this.label_dashMoveSpeedRate.AutoSize = true;
			this.label_dashMoveSpeedRate.Location = new System.Drawing.Point(20, 207);
			this.label_dashMoveSpeedRate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label_dashMoveSpeedRate.Name = "label_dashMoveSpeedRate";
			this.label_dashMoveSpeedRate.Size = new System.Drawing.Size(207, 17);
			this.label_dashMoveSpeedRate.TabIndex = 5;
			this.label_dashMoveSpeedRate.Text = "ダッシュ移動の速度の倍率[0.1～10]";
			// 
			// label_cameraPitchUpperLimit
			// 
			this.label_cameraPitchUpperLimit.AutoSize = true;
			this.label_cameraPitchUpperLimit.Location = new System.Drawing.Point(20, 255);
			this.label_cameraPitchUpperLimit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label_cameraPitchUpperLimit.Name = "label_cameraPitchUpperLimit";
			this.label_cameraPitchUpperLimit.Size = new System.Drawing.Size(186, 17);
			this.label_cameraPitchUpperLimit.TabIndex = 6;
			this.label_cameraPitchUpperLimit.Text = "カメラのピッチ回転の上限[0～90]";
			// 
			// label_mouseSmoothingRate
			// 
			this.label_mouseSmoothingRate.AutoSize = true;
			this.label_mouseSmoothingRate.Location = new System.Drawing.Point(20, 351);
			this.label_mouseSmoothingRate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label_mouseSmoothingRate.Name = "label_mouseSmoothingRate";
			this.label_mouseSmoothingRate.Size = new System.Drawing.Size(219, 17);
			this.label_mouseSmoothingRate.TabIndex = 7;
			this.label_mouseSmoothingRate.Text = "マウススムージングの掛かり具合[0～10]";
			// 
			// label_optionRotateSpeedRate
			// 
			this.label_optionRotateSpeedRate.AutoSize = true;
			this.label_optionRotateSpeedRate.Location = new System.Drawing.Point(12, 605);
			this.label_optionRotateSpeedRate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label_optionRotateSpeedRate.Name = "label_optionRotateSpeedRate";
			this.label_optionRotateSpeedRate.Size = new System.Drawing.Size(127, 17);
			this.label_optionRotateSpeedRate.TabIndex = 8;
			this.label_optionRotateSpeedRate.Text = "回転速度[0.7～2.1]";
			this.label_optionRotateSpeedRate.Visible = false;
			// 
			// label_optionMoveSpeedRate
			// 
			this.label_optionMoveSpeedRate.AutoSize = true;
			this.label_optionMoveSpeedRate.Location = new System.Drawing.Point(12, 653);
			this.label_optionMoveSpeedRate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label_optionMoveSpeedRate.Name = "label_optionMoveSpeedRate";
			this.label_optionMoveSpeedRate.Size = new System.Drawing.Size(127, 17);
			this.label_optionMoveSpeedRate.TabIndex = 9;
			this.label_optionMoveSpeedRate.Text = "移動速度[0.7～2.1]";
			this.label_optionMoveSpeedRate.Visible = false;
			// 
			// label_optionEnvironmentRate
			// 
			this.label_optionEnvironmentRate.AutoSize = true;
			this.label_optionEnvironmentRate.Location = new System.Drawing.Point(20, 399);
			this.label_optionEnvironmentRate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label_optionEnvironmentRate.Name = "label_optionEnvironmentRate";
			this.label_optionEnvironmentRate.Size = new System.Drawing.Size(153, 17);
			this.label_optionEnvironmentRate.TabIndex = 10;
			this.label_optionEnvironmentRate.Text = "環境音の大きさ[-80～20]";
			// 
			// label_optionBGMRate
			// 
			this.label_optionBGMRate.AutoSize = true;
			this.label_optionBGMRate.Location = new System.Drawing.Point(20, 447);
			this.label_optionBGMRate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label_optionBGMRate.Name = "label_optionBGMRate";
			this.label_optionBGMRate.Size = new System.Drawing.Size(104, 17);
			this.label_optionBGMRate.TabIndex = 11;
			this.label_optionBGMRate.Text = "BGM音量[0～1]";
			// 
			// label_optionBGMName
			// 
			this.label_optionBGMName.AutoSize = true;
			this.label_optionBGMName.Location = new System.Drawing.Point(20, 497);
			this.label_optionBGMName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label_optionBGMName.Name = "label_optionBGMName";
			this.label_optionBGMName.Size = new System.Drawing.Size(87, 17);
			this.label_optionBGMName.TabIndex = 12;
			this.label_optionBGMName.Text = "BGMファイル名";
			// 
			// label_boothRangeUnderLimit
			// 
			this.label_boothRangeUnderLimit.AutoSize = true;
			this.label_boothRangeUnderLimit.Location = new System.Drawing.Point(12, 710);
			this.label_boothRangeUnderLimit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label_boothRangeUnderLimit.Name = "label_boothRangeUnderLimit";
			this.label_boothRangeUnderLimit.Size = new System.Drawing.Size(185, 17);
			this.label_boothRangeUnderLimit.TabIndex = 13;
			this.label_boothRangeUnderLimit.Text = "ブース表示範囲の下限[0～200]";
			this.label_boothRangeUnderLimit.Visible = false;
			// 
			// label_boothObjectRangeUnderLimit
			// 
			this.label_boothObjectRangeUnderLimit.AutoSize = true;
			this.label_boothObjectRangeUnderLimit.Location = new System.Drawing.Point(12, 755);
			this.label_boothObjectRangeUnderLimit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label_boothObjectRangeUnderLimit.Name = "label_boothObjectRangeUnderLimit";
			this.label_boothObjectRangeUnderLimit.Size = new System.Drawing.Size(242, 17);
			this.label_boothObjectRangeUnderLimit.TabIndex = 14;
			this.label_boothObjectRangeUnderLimit.Text = "ブースオブジェクト表示範囲の下限[0～200]";
			this.label_boothObjectRangeUnderLimit.Visible = false;
			// 
			// label_boothRange
			// 
			this.label_boothRange.AutoSize = true;
			this.label_boothRange.Location = new System.Drawing.Point(340, 111);
			this.label_boothRange.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label_boothRange.Name = "label_boothRange";
			this.label_boothRange.Size = new System.Drawing.Size(148, 17);
			this.label_boothRange.TabIndex = 15;
			this.label_boothRange.Text = "ブース表示範囲[0～200]";
			// 
			// label_boothObjectRange
			// 
			this.label_boothObjectRange.AutoSize = true;
			this.label_boothObjectRange.Location = new System.Drawing.Point(340, 159);
			this.label_boothObjectRange.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label_boothObjectRange.Name = "label_boothObjectRange";
			this.label_boothObjectRange.Size = new System.Drawing.Size(205, 17);
			this.label_boothObjectRange.TabIndex = 16;
			this.label_boothObjectRange.Text = "ブースオブジェクト表示範囲[0～200]";
			// 
			// label_gammaValue
			// 
			this.label_gammaValue.AutoSize = true;
			this.label_gammaValue.Location = new System.Drawing.Point(340, 207);
			this.label_gammaValue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label_gammaValue.Name = "label_gammaValue";
			this.label_gammaValue.Size = new System.Drawing.Size(136, 17);
			this.label_gammaValue.TabIndex = 17;
			this.label_gammaValue.Text = "展示ホール全体の明るさ";
			// 
			// label_qualityLevel
			// 
			this.label_qualityLevel.AutoSize = true;
			this.label_qualityLevel.Location = new System.Drawing.Point(340, 255);
			this.label_qualityLevel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label_qualityLevel.Name = "label_qualityLevel";
			this.label_qualityLevel.Size = new System.Drawing.Size(60, 17);
			this.label_qualityLevel.TabIndex = 18;
			this.label_qualityLevel.Text = "描画品質";
			// 
			// label_resolution
			// 
			this.label_resolution.AutoSize = true;
			this.label_resolution.Location = new System.Drawing.Point(340, 495);
			this.label_resolution.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label_resolution.Name = "label_resolution";
			this.label_resolution.Size = new System.Drawing.Size(47, 17);
			this.label_resolution.TabIndex = 19;
			this.label_resolution.Text = "解像度";
			// 
			// comboBox_resolution
			// 
			this.comboBox_resolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_resolution.FormattingEnabled = true;
			this.comboBox_resolution.Location = new System.Drawing.Point(343, 513);
			this.comboBox_resolution.Name = "comboBox_resolution";
			this.comboBox_resolution.Size = new System.Drawing.Size(141, 25);
			this.comboBox_resolution.TabIndex = 23;
			this.comboBox_resolution.SelectedIndexChanged += new System.EventHandler(this.comboBox_resolution_SelectedIndexChanged);
			// 
			// label_cameraPitchUnderLimit
			// 
			this.label_cameraPitchUnderLimit.AutoSize = true;
			this.label_cameraPitchUnderLimit.Location = new System.Drawing.Point(20, 303);
			this.label_cameraPitchUnderLimit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label_cameraPitchUnderLimit.Name = "label_cameraPitchUnderLimit";
			this.label_cameraPitchUnderLimit.Size = new System.Drawing.Size(192, 17);
			this.label_cameraPitchUnderLimit.TabIndex = 37;
			this.label_cameraPitchUnderLimit.Text = "カメラのピッチ回転の下限[-90～0]";
			// 
			// comboBox_qualityLevel
			// 
			this.comboBox_qualityLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_qualityLevel.FormattingEnabled = true;
			this.comboBox_qualityLevel.Location = new System.Drawing.Point(343, 273);
			this.comboBox_qualityLevel.Name = "comboBox_qualityLevel";
			this.comboBox_qualityLevel.Size = new System.Drawing.Size(142, 25);
			this.comboBox_qualityLevel.TabIndex = 18;
			// 
			// label_x
			// 
			this.label_x.AutoSize = true;
			this.label_x.Location = new System.Drawing.Point(406, 544);
			this.label_x.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label_x.Name = "label_x";
			this.label_x.Size = new System.Drawing.Size(15, 17);
			this.label_x.TabIndex = 42;
			this.label_x.Text = "x";
			// 
			// button_reset
			// 
			this.button_reset.Location = new System.Drawing.Point(704, 80);
			this.button_reset.Name = "button_reset";
			this.button_reset.Size = new System.Drawing.Size(116, 43);
			this.button_reset.TabIndex = 27;
			this.button_reset.Text = "リセット";
			this.button_reset.UseVisualStyleBackColor = true;
			this.button_reset.Click += new System.EventHandler(this.button_reset_Click);
			// 
			// comboBox_optionBGMName
			// 
			this.comboBox_optionBGMName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_optionBGMName.FormattingEnabled = true;
			this.comboBox_optionBGMName.Location = new System.Drawing.Point(23, 515);
			this.comboBox_optionBGMName.Name = "comboBox_optionBGMName";
			this.comboBox_optionBGMName.Size = new System.Drawing.Size(142, 25);
			this.comboBox_optionBGMName.Sorted = true;
			this.comboBox_optionBGMName.TabIndex = 10;
			this.comboBox_optionBGMName.SelectedIndexChanged += new System.EventHandler(this.comboBox_optionBGMName_SelectedIndexChanged);
			// 
			// comboBox_gammaValue
			// 
			this.comboBox_gammaValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_gammaValue.FormattingEnabled = true;
			this.comboBox_gammaValue.Location = new System.Drawing.Point(343, 225);
			this.comboBox_gammaValue.Name = "comboBox_gammaValue";
			this.comboBox_gammaValue.Size = new System.Drawing.Size(142, 25);
			this.comboBox_gammaValue.TabIndex = 17;
			// 
			// textBox_gammaValue_now
			// 
			this.textBox_gammaValue_now.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_gammaValue_now.Location = new System.Drawing.Point(493, 229);
			this.textBox_gammaValue_now.Margin = new System.Windows.Forms.Padding(3, 1, 3, 4);
			this.textBox_gammaValue_now.Name = "textBox_gammaValue_now";
			this.textBox_gammaValue_now.ReadOnly = true;
			this.textBox_gammaValue_now.Size = new System.Drawing.Size(146, 17);
			this.textBox_gammaValue_now.TabIndex = 35;
			this.textBox_gammaValue_now.TabStop = false;
			this.textBox_gammaValue_now.Text = "xxxxxxxxxxxxxxxxxxxxxxxxx";
			// 
			// textBox_rotateSpeed_mouse_now
			// 
			this.textBox_rotateSpeed_mouse_now.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_rotateSpeed_mouse_now.Location = new System.Drawing.Point(136, 37);
			this.textBox_rotateSpeed_mouse_now.Margin = new System.Windows.Forms.Padding(3, 1, 3, 4);
			this.textBox_rotateSpeed_mouse_now.Name = "textBox_rotateSpeed_mouse_now";
			this.textBox_rotateSpeed_mouse_now.ReadOnly = true;
			this.textBox_rotateSpeed_mouse_now.Size = new System.Drawing.Size(181, 17);
			this.textBox_rotateSpeed_mouse_now.TabIndex = 46;
			this.textBox_rotateSpeed_mouse_now.TabStop = false;
			this.textBox_rotateSpeed_mouse_now.Text = "xxxxxxxxxxxxxxxxxxxxxxxxx";
			// 
			// textBox_rotateSpeed_arrow_now
			// 
			this.textBox_rotateSpeed_arrow_now.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_rotateSpeed_arrow_now.Location = new System.Drawing.Point(136, 85);
			this.textBox_rotateSpeed_arrow_now.Margin = new System.Windows.Forms.Padding(3, 1, 3, 4);
			this.textBox_rotateSpeed_arrow_now.Name = "textBox_rotateSpeed_arrow_now";
			this.textBox_rotateSpeed_arrow_now.ReadOnly = true;
			this.textBox_rotateSpeed_arrow_now.Size = new System.Drawing.Size(181, 17);
			this.textBox_rotateSpeed_arrow_now.TabIndex = 47;
			this.textBox_rotateSpeed_arrow_now.TabStop = false;
			this.textBox_rotateSpeed_arrow_now.Text = "xxxxxxxxxxxxxxxxxxxxxxxxx";
			// 
			// textBox_moveSpeed_pc_now
			// 
			this.textBox_moveSpeed_pc_now.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_moveSpeed_pc_now.Location = new System.Drawing.Point(136, 133);
			this.textBox_moveSpeed_pc_now.Margin = new System.Windows.Forms.Padding(3, 1, 3, 4);
			this.textBox_moveSpeed_pc_now.Name = "textBox_moveSpeed_pc_now";
			this.textBox_moveSpeed_pc_now.ReadOnly = true;
			this.textBox_moveSpeed_pc_now.Size = new System.Drawing.Size(181, 17);
			this.textBox_moveSpeed_pc_now.TabIndex = 48;
			this.textBox_moveSpeed_pc_now.TabStop = false;
			this.textBox_moveSpeed_pc_now.Text = "xxxxxxxxxxxxxxxxxxxxxxxxx";
			// 
			// textBox_dashMoveSpeedRate_now
			// 
			this.textBox_dashMoveSpeedRate_now.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_dashMoveSpeedRate_now.Location = new System.Drawing.Point(136, 229);
			this.textBox_dashMoveSpeedRate_now.Margin = new System.Windows.Forms.Padding(3, 1, 3, 4);
			this.textBox_dashMoveSpeedRate_now.Name = "textBox_dashMoveSpeedRate_now";
			this.textBox_dashMoveSpeedRate_now.ReadOnly = true;
			this.textBox_dashMoveSpeedRate_now.Size = new System.Drawing.Size(181, 17);
			this.textBox_dashMoveSpeedRate_now.TabIndex = 49;
			this.textBox_dashMoveSpeedRate_now.TabStop = false;
			this.textBox_dashMoveSpeedRate_now.Text = "xxxxxxxxxxxxxxxxxxxxxxxxx";
			// 
			// textBox_cameraPitchUpperLimit_now
			// 
			this.textBox_cameraPitchUpperLimit_now.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_cameraPitchUpperLimit_now.Location = new System.Drawing.Point(136, 277);
			this.textBox_cameraPitchUpperLimit_now.Margin = new System.Windows.Forms.Padding(3, 1, 3, 4);
			this.textBox_cameraPitchUpperLimit_now.Name = "textBox_cameraPitchUpperLimit_now";
			this.textBox_cameraPitchUpperLimit_now.ReadOnly = true;
			this.textBox_cameraPitchUpperLimit_now.Size = new System.Drawing.Size(181, 17);
			this.textBox_cameraPitchUpperLimit_now.TabIndex = 50;
			this.textBox_cameraPitchUpperLimit_now.TabStop = false;
			this.textBox_cameraPitchUpperLimit_now.Text = "xxxxxxxxxxxxxxxxxxxxxxxxx";
			// 
			// textBox_cameraPitchUnderLimit_now
			// 
			this.textBox_cameraPitchUnderLimit_now.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_cameraPitchUnderLimit_now.Location = new System.Drawing.Point(136, 325);
			this.textBox_cameraPitchUnderLimit_now.Margin = new System.Windows.Forms.Padding(3, 1, 3, 4);
			this.textBox_cameraPitchUnderLimit_now.Name = "textBox_cameraPitchUnderLimit_now";
			this.textBox_cameraPitchUnderLimit_now.ReadOnly = true;
			this.textBox_cameraPitchUnderLimit_now.Size = new System.Drawing.Size(181, 17);
			this.textBox_cameraPitchUnderLimit_now.TabIndex = 51;
			this.textBox_cameraPitchUnderLimit_now.TabStop = false;
			this.textBox_cameraPitchUnderLimit_now.Text = "xxxxxxxxxxxxxxxxxxxxxxxxx";
			// 
			// textBox_mouseSmoothingRate_now
			// 
			this.textBox_mouseSmoothingRate_now.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_mouseSmoothingRate_now.Location = new System.Drawing.Point(136, 373);
			this.textBox_mouseSmoothingRate_now.Margin = new System.Windows.Forms.Padding(3, 1, 3, 4);
			this.textBox_mouseSmoothingRate_now.Name = "textBox_mouseSmoothingRate_now";
			this.textBox_mouseSmoothingRate_now.ReadOnly = true;
			this.textBox_mouseSmoothingRate_now.Size = new System.Drawing.Size(181, 17);
			this.textBox_mouseSmoothingRate_now.TabIndex = 52;
			this.textBox_mouseSmoothingRate_now.TabStop = false;
			this.textBox_mouseSmoothingRate_now.Text = "xxxxxxxxxxxxxxxxxxxxxxxxx";
			// 
			// textBox_optionRotateSpeedRate_now
			// 
			this.textBox_optionRotateSpeedRate_now.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_optionRotateSpeedRate_now.Location = new System.Drawing.Point(128, 627);
			this.textBox_optionRotateSpeedRate_now.Margin = new System.Windows.Forms.Padding(3, 1, 3, 4);
			this.textBox_optionRotateSpeedRate_now.Name = "textBox_optionRotateSpeedRate_now";
			this.textBox_optionRotateSpeedRate_now.ReadOnly = true;
			this.textBox_optionRotateSpeedRate_now.Size = new System.Drawing.Size(181, 17);
			this.textBox_optionRotateSpeedRate_now.TabIndex = 53;
			this.textBox_optionRotateSpeedRate_now.TabStop = false;
			this.textBox_optionRotateSpeedRate_now.Text = "xxxxxxxxxxxxxxxxxxxxxxxxx";
			this.textBox_optionRotateSpeedRate_now.Visible = false;
			// 
			// textBox_optionMoveSpeedRate_now
			// 
			this.textBox_optionMoveSpeedRate_now.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_optionMoveSpeedRate_now.Location = new System.Drawing.Point(128, 675);
			this.textBox_optionMoveSpeedRate_now.Margin = new System.Windows.Forms.Padding(3, 1, 3, 4);
			this.textBox_optionMoveSpeedRate_now.Name = "textBox_optionMoveSpeedRate_now";
			this.textBox_optionMoveSpeedRate_now.ReadOnly = true;
			this.textBox_optionMoveSpeedRate_now.Size = new System.Drawing.Size(181, 17);
			this.textBox_optionMoveSpeedRate_now.TabIndex = 54;
			this.textBox_optionMoveSpeedRate_now.TabStop = false;
			this.textBox_optionMoveSpeedRate_now.Text = "xxxxxxxxxxxxxxxxxxxxxxxxx";
			this.textBox_optionMoveSpeedRate_now.Visible = false;
			// 
			// textBox_optionEnvironmentRate_now
			// 
			this.textBox_optionEnvironmentRate_now.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_optionEnvironmentRate_now.Location = new System.Drawing.Point(136, 421);
			this.textBox_optionEnvironmentRate_now.Margin = new System.Windows.Forms.Padding(3, 1, 3, 4);
			this.textBox_optionEnvironmentRate_now.Name = "textBox_optionEnvironmentRate_now";
			this.textBox_optionEnvironmentRate_now.ReadOnly = true;
			this.textBox_optionEnvironmentRate_now.Size = new System.Drawing.Size(181, 17);
			this.textBox_optionEnvironmentRate_now.TabIndex = 55;
			this.textBox_optionEnvironmentRate_now.TabStop = false;
			this.textBox_optionEnvironmentRate_now.Text = "xxxxxxxxxxxxxxxxxxxxxxxxx";
			// 
			// textBox_optionBGMRate_now
			// 
			this.textBox_optionBGMRate_now.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_optionBGMRate_now.Location = new System.Drawing.Point(136, 469);
			this.textBox_optionBGMRate_now.Margin = new System.Windows.Forms.Padding(3, 1, 3, 4);
			this.textBox_optionBGMRate_now.Name = "textBox_optionBGMRate_now";
			this.textBox_optionBGMRate_now.ReadOnly = true;
			this.textBox_optionBGMRate_now.Size = new System.Drawing.Size(181, 17);
			this.textBox_optionBGMRate_now.TabIndex = 56;
			this.textBox_optionBGMRate_now.TabStop = false;
			this.textBox_optionBGMRate_now.Text = "xxxxxxxxxxxxxxxxxxxxxxxxx";
			// 
			// textBox_boothRangeUnderLimit_now
			// 
			this.textBox_boothRangeUnderLimit_now.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_boothRangeUnderLimit_now.Location = new System.Drawing.Point(162, 731);
			this.textBox_boothRangeUnderLimit_now.Margin = new System.Windows.Forms.Padding(3, 1, 3, 4);
			this.textBox_boothRangeUnderLimit_now.Name = "textBox_boothRangeUnderLimit_now";
			this.textBox_boothRangeUnderLimit_now.ReadOnly = true;
			this.textBox_boothRangeUnderLimit_now.Size = new System.Drawing.Size(146, 17);
			this.textBox_boothRangeUnderLimit_now.TabIndex = 57;
			this.textBox_boothRangeUnderLimit_now.TabStop = false;
			this.textBox_boothRangeUnderLimit_now.Text = "xxxxxxxxxxxxxxxxxxxxxxxxx";
			this.textBox_boothRangeUnderLimit_now.Visible = false;
			// 
			// textBox_boothObjectRangeUnderLimit_now
			// 
			this.textBox_boothObjectRangeUnderLimit_now.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_boothObjectRangeUnderLimit_now.Location = new System.Drawing.Point(162, 775);
			this.textBox_boothObjectRangeUnderLimit_now.Margin = new System.Windows.Forms.Padding(3, 1, 3, 4);
			this.textBox_boothObjectRangeUnderLimit_now.Name = "textBox_boothObjectRangeUnderLimit_now";
			this.textBox_boothObjectRangeUnderLimit_now.ReadOnly = true;
			this.textBox_boothObjectRangeUnderLimit_now.Size = new System.Drawing.Size(146, 17);
			this.textBox_boothObjectRangeUnderLimit_now.TabIndex = 58;
			this.textBox_boothObjectRangeUnderLimit_now.TabStop = false;
			this.textBox_boothObjectRangeUnderLimit_now.Text = "xxxxxxxxxxxxxxxxxxxxxxxxx";
			this.textBox_boothObjectRangeUnderLimit_now.Visible = false;
			// 
			// textBox_boothRange_now
			// 
			this.textBox_boothRange_now.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_boothRange_now.Location = new System.Drawing.Point(493, 133);
			this.textBox_boothRange_now.Margin = new System.Windows.Forms.Padding(3, 1, 3, 4);
			this.textBox_boothRange_now.Name = "textBox_boothRange_now";
			this.textBox_boothRange_now.ReadOnly = true;
			this.textBox_boothRange_now.Size = new System.Drawing.Size(146, 17);
			this.textBox_boothRange_now.TabIndex = 59;
			this.textBox_boothRange_now.TabStop = false;
			this.textBox_boothRange_now.Text = "xxxxxxxxxxxxxxxxxxxxxxxxx";
			// 
			// textBox_boothObjectRange_now
			// 
			this.textBox_boothObjectRange_now.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_boothObjectRange_now.Location = new System.Drawing.Point(493, 181);
			this.textBox_boothObjectRange_now.Margin = new System.Windows.Forms.Padding(3, 1, 3, 4);
			this.textBox_boothObjectRange_now.Name = "textBox_boothObjectRange_now";
			this.textBox_boothObjectRange_now.ReadOnly = true;
			this.textBox_boothObjectRange_now.Size = new System.Drawing.Size(146, 17);
			this.textBox_boothObjectRange_now.TabIndex = 60;
			this.textBox_boothObjectRange_now.TabStop = false;
			this.textBox_boothObjectRange_now.Text = "xxxxxxxxxxxxxxxxxxxxxxxxx";
			// 
			// textBox1
			// 
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox1.Location = new System.Drawing.Point(652, 518);
			this.textBox1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 4);
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(118, 17);
			this.textBox1.TabIndex = 61;
			this.textBox1.TabStop = false;
			this.textBox1.Text = "※[ ]内は設定範囲";
			// 
			// textBox_qualityLevel_now
			// 
			this.textBox_qualityLevel_now.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_qualityLevel_now.Location = new System.Drawing.Point(493, 277);
			this.textBox_qualityLevel_now.Margin = new System.Windows.Forms.Padding(3, 1, 3, 4);
			this.textBox_qualityLevel_now.Name = "textBox_qualityLevel_now";
			this.textBox_qualityLevel_now.ReadOnly = true;
			this.textBox_qualityLevel_now.Size = new System.Drawing.Size(146, 17);
			this.textBox_qualityLevel_now.TabIndex = 63;
			this.textBox_qualityLevel_now.TabStop = false;
			this.textBox_qualityLevel_now.Text = "xxxxxxxxxxxxxxxxxxxxxxxxx";
			// 
			// textBox_resolution_now
			// 
			this.textBox_resolution_now.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_resolution_now.Location = new System.Drawing.Point(493, 517);
			this.textBox_resolution_now.Margin = new System.Windows.Forms.Padding(3, 1, 3, 4);
			this.textBox_resolution_now.Name = "textBox_resolution_now";
			this.textBox_resolution_now.ReadOnly = true;
			this.textBox_resolution_now.Size = new System.Drawing.Size(146, 17);
			this.textBox_resolution_now.TabIndex = 64;
			this.textBox_resolution_now.TabStop = false;
			this.textBox_resolution_now.Text = "xxxxxxxxxxxxxxxxxxxxxxxxx";
			// 
			// textBox2
			// 
			this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox2.Location = new System.Drawing.Point(652, 540);
			this.textBox2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 4);
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			this.textBox2.Size = new System.Drawing.Size(129, 17);
			this.textBox2.TabIndex = 65;
			this.textBox2.TabStop = false;
			this.textBox2.Text = "※( )内は現在の値";
			// 
			// numericUpDown_rotateSpeed_mouse
			// 
			this.numericUpDown_rotateSpeed_mouse.Location = new System.Drawing.Point(23, 34);
			this.numericUpDown_rotateSpeed_mouse.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.numericUpDown_rotateSpeed_mouse.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDown_rotateSpeed_mouse.Name = "numericUpDown_rotateSpeed_mouse";
			this.numericUpDown_rotateSpeed_mouse.Size = new System.Drawing.Size(107, 24);
			this.numericUpDown_rotateSpeed_mouse.TabIndex = 0;
			this.numericUpDown_rotateSpeed_mouse.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// numericUpDown_rotateSpeed_arrow
			// 
			this.numericUpDown_rotateSpeed_arrow.Location = new System.Drawing.Point(23, 82);
			this.numericUpDown_rotateSpeed_arrow.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.numericUpDown_rotateSpeed_arrow.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDown_rotateSpeed_arrow.Name = "numericUpDown_rotateSpeed_arrow";
			this.numericUpDown_rotateSpeed_arrow.Size = new System.Drawing.Size(107, 24);
			this.numericUpDown_rotateSpeed_arrow.TabIndex = 1;
			this.numericUpDown_rotateSpeed_arrow.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// numericUpDown_moveSpeed_pc
			// 
			this.numericUpDown_moveSpeed_pc.DecimalPlaces = 1;
			this.numericUpDown_moveSpeed_pc.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.numericUpDown_moveSpeed_pc.Location = new System.Drawing.Point(23, 130);
			this.numericUpDown_moveSpeed_pc.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.numericUpDown_moveSpeed_pc.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
			this.numericUpDown_moveSpeed_pc.Name = "numericUpDown_moveSpeed_pc";
			this.numericUpDown_moveSpeed_pc.Size = new System.Drawing.Size(107, 24);
			this.numericUpDown_moveSpeed_pc.TabIndex = 2;
			this.numericUpDown_moveSpeed_pc.Value = new decimal(new int[] { 1, 0, 0, 65536 });
			// 
			// numericUpDown_dashMoveSpeedRate
			// 
			this.numericUpDown_dashMoveSpeedRate.DecimalPlaces = 1;
			this.numericUpDown_dashMoveSpeedRate.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.numericUpDown_dashMoveSpeedRate.Location = new System.Drawing.Point(23, 226);
			this.numericUpDown_dashMoveSpeedRate.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.numericUpDown_dashMoveSpeedRate.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
			this.numericUpDown_dashMoveSpeedRate.Name = "numericUpDown_dashMoveSpeedRate";
			this.numericUpDown_dashMoveSpeedRate.Size = new System.Drawing.Size(107, 24);
			this.numericUpDown_dashMoveSpeedRate.TabIndex = 4;
			this.numericUpDown_dashMoveSpeedRate.Value = new decimal(new int[] { 1, 0, 0, 65536 });
			// 
			// numericUpDown_cameraPitchUpperLimit
			// 
			this.numericUpDown_cameraPitchUpperLimit.Location = new System.Drawing.Point(23, 274);
			this.numericUpDown_cameraPitchUpperLimit.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
			this.numericUpDown_cameraPitchUpperLimit.Name = "numericUpDown_cameraPitchUpperLimit";
			this.numericUpDown_cameraPitchUpperLimit.Size = new System.Drawing.Size(107, 24);
			this.numericUpDown_cameraPitchUpperLimit.TabIndex = 5;
			// 
			// numericUpDown_cameraPitchUnderLimit
			// 
			this.numericUpDown_cameraPitchUnderLimit.Location = new System.Drawing.Point(23, 322);
			this.numericUpDown_cameraPitchUnderLimit.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
			this.numericUpDown_cameraPitchUnderLimit.Minimum = new decimal(new int[] { 90, 0, 0, -2147483648 });
			this.numericUpDown_cameraPitchUnderLimit.Name = "numericUpDown_cameraPitchUnderLimit";
			this.numericUpDown_cameraPitchUnderLimit.Size = new System.Drawing.Size(107, 24);
			this.numericUpDown_cameraPitchUnderLimit.TabIndex = 6;
			// 
			// numericUpDown_mouseSmoothingRate
			// 
			this.numericUpDown_mouseSmoothingRate.DecimalPlaces = 2;
			this.numericUpDown_mouseSmoothingRate.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
			this.numericUpDown_mouseSmoothingRate.Location = new System.Drawing.Point(23, 370);
			this.numericUpDown_mouseSmoothingRate.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.numericUpDown_mouseSmoothingRate.Name = "numericUpDown_mouseSmoothingRate";
			this.numericUpDown_mouseSmoothingRate.Size = new System.Drawing.Size(107, 24);
			this.numericUpDown_mouseSmoothingRate.TabIndex = 7;
			this.numericUpDown_mouseSmoothingRate.Value = new decimal(new int[] { 1, 0, 0, 131072 });
			// 
			// numericUpDown_optionRotateSpeedRate
			// 
			this.numericUpDown_optionRotateSpeedRate.DecimalPlaces = 1;
			this.numericUpDown_optionRotateSpeedRate.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.numericUpDown_optionRotateSpeedRate.Location = new System.Drawing.Point(15, 624);
			this.numericUpDown_optionRotateSpeedRate.Maximum = new decimal(new int[] { 21, 0, 0, 65536 });
			this.numericUpDown_optionRotateSpeedRate.Minimum = new decimal(new int[] { 7, 0, 0, 65536 });
			this.numericUpDown_optionRotateSpeedRate.Name = "numericUpDown_optionRotateSpeedRate";
			this.numericUpDown_optionRotateSpeedRate.Size = new System.Drawing.Size(107, 24);
			this.numericUpDown_optionRotateSpeedRate.TabIndex = 8;
			this.numericUpDown_optionRotateSpeedRate.Value = new decimal(new int[] { 7, 0, 0, 65536 });
			this.numericUpDown_optionRotateSpeedRate.Visible = false;
			// 
			// numericUpDown_optionMoveSpeedRate
			// 
			this.numericUpDown_optionMoveSpeedRate.DecimalPlaces = 1;
			this.numericUpDown_optionMoveSpeedRate.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.numericUpDown_optionMoveSpeedRate.Location = new System.Drawing.Point(15, 672);
			this.numericUpDown_optionMoveSpeedRate.Maximum = new decimal(new int[] { 21, 0, 0, 65536 });
			this.numericUpDown_optionMoveSpeedRate.Minimum = new decimal(new int[] { 7, 0, 0, 65536 });
			this.numericUpDown_optionMoveSpeedRate.Name = "numericUpDown_optionMoveSpeedRate";
			this.numericUpDown_optionMoveSpeedRate.Size = new System.Drawing.Size(107, 24);
			this.numericUpDown_optionMoveSpeedRate.TabIndex = 9;
			this.numericUpDown_optionMoveSpeedRate.Value = new decimal(new int[] { 7, 0, 0, 65536 });
			this.numericUpDown_optionMoveSpeedRate.Visible = false;
			// 
			// numericUpDown_optionEnvironmentRate
			// 
			this.numericUpDown_optionEnvironmentRate.Location = new System.Drawing.Point(23, 418);
			this.numericUpDown_optionEnvironmentRate.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
			this.numericUpDown_optionEnvironmentRate.Minimum = new decimal(new int[] { 80, 0, 0, -2147483648 });
			this.numericUpDown_optionEnvironmentRate.Name = "numericUpDown_optionEnvironmentRate";
			this.numericUpDown_optionEnvironmentRate.Size = new System.Drawing.Size(107, 24);
			this.numericUpDown_optionEnvironmentRate.TabIndex = 8;
			this.numericUpDown_optionEnvironmentRate.Value = new decimal(new int[] { 80, 0, 0, -2147483648 });
			// 
			// numericUpDown_optionBGMRate
			// 
			this.numericUpDown_optionBGMRate.DecimalPlaces = 2;
			this.numericUpDown_optionBGMRate.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
			this.numericUpDown_optionBGMRate.Location = new System.Drawing.Point(23, 466);
			this.numericUpDown_optionBGMRate.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDown_optionBGMRate.Name = "numericUpDown_optionBGMRate";
			this.numericUpDown_optionBGMRate.Size = new System.Drawing.Size(107, 24);
			this.numericUpDown_optionBGMRate.TabIndex = 9;
			this.numericUpDown_optionBGMRate.Value = new decimal(new int[] { 1, 0, 0, 131072 });
			this.numericUpDown_optionBGMRate.ValueChanged += new System.EventHandler(this.numericUpDown_optionBGMRate_ValueChanged);
			// 
			// numericUpDown_boothRangeUnderLimit
			// 
			this.numericUpDown_boothRangeUnderLimit.Location = new System.Drawing.Point(14, 729);
			this.numericUpDown_boothRangeUnderLimit.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
			this.numericUpDown_boothRangeUnderLimit.Name = "numericUpDown_boothRangeUnderLimit";
			this.numericUpDown_boothRangeUnderLimit.Size = new System.Drawing.Size(107, 24);
			this.numericUpDown_boothRangeUnderLimit.TabIndex = 14;
			this.numericUpDown_boothRangeUnderLimit.Visible = false;
			// 
			// numericUpDown_boothObjectRangeUnderLimit
			// 
			this.numericUpDown_boothObjectRangeUnderLimit.Location = new System.Drawing.Point(14, 773);
			this.numericUpDown_boothObjectRangeUnderLimit.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
			this.numericUpDown_boothObjectRangeUnderLimit.Name = "numericUpDown_boothObjectRangeUnderLimit";
			this.numericUpDown_boothObjectRangeUnderLimit.Size = new System.Drawing.Size(107, 24);
			this.numericUpDown_boothObjectRangeUnderLimit.TabIndex = 15;
			this.numericUpDown_boothObjectRangeUnderLimit.Visible = false;
			// 
			// numericUpDown_boothRange
			// 
			this.numericUpDown_boothRange.Location = new System.Drawing.Point(343, 130);
			this.numericUpDown_boothRange.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
			this.numericUpDown_boothRange.Name = "numericUpDown_boothRange";
			this.numericUpDown_boothRange.Size = new System.Drawing.Size(107, 24);
			this.numericUpDown_boothRange.TabIndex = 15;
			// 
			// numericUpDown_boothObjectRange
			// 
			this.numericUpDown_boothObjectRange.Location = new System.Drawing.Point(343, 178);
			this.numericUpDown_boothObjectRange.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
			this.numericUpDown_boothObjectRange.Name = "numericUpDown_boothObjectRange";
			this.numericUpDown_boothObjectRange.Size = new System.Drawing.Size(107, 24);
			this.numericUpDown_boothObjectRange.TabIndex = 16;
			// 
			// numericUpDown_screenWidth
			// 
			this.numericUpDown_screenWidth.Location = new System.Drawing.Point(343, 541);
			this.numericUpDown_screenWidth.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.numericUpDown_screenWidth.Minimum = new decimal(new int[] { 800, 0, 0, 0 });
			this.numericUpDown_screenWidth.Name = "numericUpDown_screenWidth";
			this.numericUpDown_screenWidth.Size = new System.Drawing.Size(60, 24);
			this.numericUpDown_screenWidth.TabIndex = 24;
			this.numericUpDown_screenWidth.Value = new decimal(new int[] { 800, 0, 0, 0 });
			// 
			// numericUpDown_screenHeight
			// 
			this.numericUpDown_screenHeight.Location = new System.Drawing.Point(424, 541);
			this.numericUpDown_screenHeight.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.numericUpDown_screenHeight.Minimum = new decimal(new int[] { 600, 0, 0, 0 });
			this.numericUpDown_screenHeight.Name = "numericUpDown_screenHeight";
			this.numericUpDown_screenHeight.Size = new System.Drawing.Size(60, 24);
			this.numericUpDown_screenHeight.TabIndex = 25;
			this.numericUpDown_screenHeight.Value = new decimal(new int[] { 600, 0, 0, 0 });
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(458, 134);
			this.label1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(20, 17);
			this.label1.TabIndex = 85;
			this.label1.Text = "m";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(458, 181);
			this.label2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(20, 17);
			this.label2.TabIndex = 86;
			this.label2.Text = "m";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(127, 731);
			this.label3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(20, 17);
			this.label3.TabIndex = 87;
			this.label3.Text = "m";
			this.label3.Visible = false;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(127, 776);
			this.label4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(20, 17);
			this.label4.TabIndex = 88;
			this.label4.Text = "m";
			this.label4.Visible = false;
			// 
			// checkBox_isFullScreen
			// 
			this.checkBox_isFullScreen.AutoSize = true;
			this.checkBox_isFullScreen.Location = new System.Drawing.Point(652, 330);
			this.checkBox_isFullScreen.Name = "checkBox_isFullScreen";
			this.checkBox_isFullScreen.Size = new System.Drawing.Size(95, 21);
			this.checkBox_isFullScreen.TabIndex = 30;
			this.checkBox_isFullScreen.Text = "フルスクリーン";
			this.checkBox_isFullScreen.UseVisualStyleBackColor = true;
			// 
			// checkBox_isRangeAutoControl
			// 
			this.checkBox_isRangeAutoControl.AutoSize = true;
			this.checkBox_isRangeAutoControl.Location = new System.Drawing.Point(652, 303);
			this.checkBox_isRangeAutoControl.Name = "checkBox_isRangeAutoControl";
			this.checkBox_isRangeAutoControl.Size = new System.Drawing.Size(173, 21);
			this.checkBox_isRangeAutoControl.TabIndex = 29;
			this.checkBox_isRangeAutoControl.Text = "表示範囲を自動で調整する";
			this.checkBox_isRangeAutoControl.UseVisualStyleBackColor = true;
			// 
			// pictureBox_power
			// 
			this.pictureBox_power.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBox_power.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_power.Image")));
			this.pictureBox_power.Location = new System.Drawing.Point(764, 200);
			this.pictureBox_power.Name = "pictureBox_power";
			this.pictureBox_power.Size = new System.Drawing.Size(40, 40);
			this.pictureBox_power.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox_power.TabIndex = 89;
			this.pictureBox_power.TabStop = false;
			this.pictureBox_power.Click += new System.EventHandler(this.pictureBox_power_Click);
			// 
			// pictureBox_display
			// 
			this.pictureBox_display.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBox_display.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_display.Image")));
			this.pictureBox_display.Location = new System.Drawing.Point(764, 250);
			this.pictureBox_display.Name = "pictureBox_display";
			this.pictureBox_display.Size = new System.Drawing.Size(40, 40);
			this.pictureBox_display.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox_display.TabIndex = 90;
			this.pictureBox_display.TabStop = false;
			this.pictureBox_display.Click += new System.EventHandler(this.pictureBox_display_Click);
			// 
			// checkBox_update
			// 
			this.checkBox_update.AutoSize = true;
			this.checkBox_update.Checked = true;
			this.checkBox_update.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_update.Location = new System.Drawing.Point(652, 357);
			this.checkBox_update.Name = "checkBox_update";
			this.checkBox_update.Size = new System.Drawing.Size(79, 21);
			this.checkBox_update.TabIndex = 31;
			this.checkBox_update.Text = "自動更新";
			this.checkBox_update.UseVisualStyleBackColor = true;
			// 
			// textBox_optionBGMName_now
			// 
			this.textBox_optionBGMName_now.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_optionBGMName_now.Location = new System.Drawing.Point(197, 519);
			this.textBox_optionBGMName_now.Margin = new System.Windows.Forms.Padding(3, 1, 3, 4);
			this.textBox_optionBGMName_now.Name = "textBox_optionBGMName_now";
			this.textBox_optionBGMName_now.ReadOnly = true;
			this.textBox_optionBGMName_now.Size = new System.Drawing.Size(121, 17);
			this.textBox_optionBGMName_now.TabIndex = 62;
			this.textBox_optionBGMName_now.TabStop = false;
			this.textBox_optionBGMName_now.Text = "xxxxxxxxxxxxxxxxxxxxxxxxx";
			// 
			// button_play
			// 
			this.button_play.Image = global::VR_Start.Properties.Resources.play;
			this.button_play.Location = new System.Drawing.Point(166, 516);
			this.button_play.Name = "button_play";
			this.button_play.Size = new System.Drawing.Size(25, 25);
			this.button_play.TabIndex = 11;
			this.button_play.UseVisualStyleBackColor = true;
			this.button_play.Click += new System.EventHandler(this.button_play_Click);
			// 
			// numericUpDown_moveSpeed_wheel
			// 
			this.numericUpDown_moveSpeed_wheel.DecimalPlaces = 1;
			this.numericUpDown_moveSpeed_wheel.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.numericUpDown_moveSpeed_wheel.Location = new System.Drawing.Point(23, 178);
			this.numericUpDown_moveSpeed_wheel.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.numericUpDown_moveSpeed_wheel.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
			this.numericUpDown_moveSpeed_wheel.Name = "numericUpDown_moveSpeed_wheel";
			this.numericUpDown_moveSpeed_wheel.Size = new System.Drawing.Size(107, 24);
			this.numericUpDown_moveSpeed_wheel.TabIndex = 3;
			this.numericUpDown_moveSpeed_wheel.Value = new decimal(new int[] { 1, 0, 0, 65536 });
			// 
			// textBox_moveSpeed_wheel_now
			// 
			this.textBox_moveSpeed_wheel_now.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_moveSpeed_wheel_now.Location = new System.Drawing.Point(136, 181);
			this.textBox_moveSpeed_wheel_now.Margin = new System.Windows.Forms.Padding(3, 1, 3, 4);
			this.textBox_moveSpeed_wheel_now.Name = "textBox_moveSpeed_wheel_now";
			this.textBox_moveSpeed_wheel_now.ReadOnly = true;
			this.textBox_moveSpeed_wheel_now.Size = new System.Drawing.Size(181, 17);
			this.textBox_moveSpeed_wheel_now.TabIndex = 93;
			this.textBox_moveSpeed_wheel_now.TabStop = false;
			this.textBox_moveSpeed_wheel_now.Text = "xxxxxxxxxxxxxxxxxxxxxxxxx";
			// 
			// label_moveSpeed_wheel
			// 
			this.label_moveSpeed_wheel.AutoSize = true;
			this.label_moveSpeed_wheel.Location = new System.Drawing.Point(20, 159);
			this.label_moveSpeed_wheel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label_moveSpeed_wheel.Name = "label_moveSpeed_wheel";
			this.label_moveSpeed_wheel.Size = new System.Drawing.Size(245, 17);
			this.label_moveSpeed_wheel.TabIndex = 92;
			this.label_moveSpeed_wheel.Text = "マウスホイールで進む距離の調整[1.0～3.0]";
			// 
			// numericUpDown_dataValidTime
			// 
			this.numericUpDown_dataValidTime.DecimalPlaces = 1;
			this.numericUpDown_dataValidTime.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.numericUpDown_dataValidTime.Location = new System.Drawing.Point(343, 322);
			this.numericUpDown_dataValidTime.Maximum = new decimal(new int[] { 21, 0, 0, 65536 });
			this.numericUpDown_dataValidTime.Minimum = new decimal(new int[] { 7, 0, 0, 65536 });
			this.numericUpDown_dataValidTime.Name = "numericUpDown_dataValidTime";
			this.numericUpDown_dataValidTime.Size = new System.Drawing.Size(107, 24);
			this.numericUpDown_dataValidTime.TabIndex = 19;
			this.numericUpDown_dataValidTime.Value = new decimal(new int[] { 7, 0, 0, 65536 });
			// 
			// textBox_dataValidTime_now
			// 
			this.textBox_dataValidTime_now.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_dataValidTime_now.Location = new System.Drawing.Point(456, 325);
			this.textBox_dataValidTime_now.Margin = new System.Windows.Forms.Padding(3, 1, 3, 4);
			this.textBox_dataValidTime_now.Name = "textBox_dataValidTime_now";
			this.textBox_dataValidTime_now.ReadOnly = true;
			this.textBox_dataValidTime_now.Size = new System.Drawing.Size(181, 17);
			this.textBox_dataValidTime_now.TabIndex = 96;
			this.textBox_dataValidTime_now.TabStop = false;
			this.textBox_dataValidTime_now.Text = "xxxxxxxxxxxxxxxxxxxxxxxxx";
			// 
			// label_dataValidTime
			// 
			this.label_dataValidTime.AutoSize = true;
			this.label_dataValidTime.Location = new System.Drawing.Point(340, 303);
			this.label_dataValidTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label_dataValidTime.Name = "label_dataValidTime";
			this.label_dataValidTime.Size = new System.Drawing.Size(210, 17);
			this.label_dataValidTime.TabIndex = 95;
			this.label_dataValidTime.Text = "JSONのキャッシュ保持時間[0～720]";
			// 
			// numericUpDown_sendRecordTime
			// 
			this.numericUpDown_sendRecordTime.DecimalPlaces = 1;
			this.numericUpDown_sendRecordTime.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.numericUpDown_sendRecordTime.Location = new System.Drawing.Point(343, 370);
			this.numericUpDown_sendRecordTime.Maximum = new decimal(new int[] { 21, 0, 0, 65536 });
			this.numericUpDown_sendRecordTime.Minimum = new decimal(new int[] { 7, 0, 0, 65536 });
			this.numericUpDown_sendRecordTime.Name = "numericUpDown_sendRecordTime";
			this.numericUpDown_sendRecordTime.Size = new System.Drawing.Size(107, 24);
			this.numericUpDown_sendRecordTime.TabIndex = 20;
			this.numericUpDown_sendRecordTime.Value = new decimal(new int[] { 7, 0, 0, 65536 });
			// 
			// textBox_sendRecordTime_now
			// 
			this.textBox_sendRecordTime_now.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_sendRecordTime_now.Location = new System.Drawing.Point(456, 373);
			this.textBox_sendRecordTime_now.Margin = new System.Windows.Forms.Padding(3, 1, 3, 4);
			this.textBox_sendRecordTime_now.Name = "textBox_sendRecordTime_now";
			this.textBox_sendRecordTime_now.ReadOnly = true;
			this.textBox_sendRecordTime_now.Size = new System.Drawing.Size(181, 17);
			this.textBox_sendRecordTime_now.TabIndex = 101;
			this.textBox_sendRecordTime_now.TabStop = false;
			this.textBox_sendRecordTime_now.Text = "xxxxxxxxxxxxxxxxxxxxxxxxx";
			// 
			// label_sendRecordTime
			// 
			this.label_sendRecordTime.AutoSize = true;
			this.label_sendRecordTime.Location = new System.Drawing.Point(340, 351);
			this.label_sendRecordTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label_sendRecordTime.Name = "label_sendRecordTime";
			this.label_sendRecordTime.Size = new System.Drawing.Size(244, 17);
			this.label_sendRecordTime.TabIndex = 100;
			this.label_sendRecordTime.Text = "行動履歴のキャッシュ保持時間[10～3600]";
			// 
			// comboBox_splashFile
			// 
			this.comboBox_splashFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_splashFile.FormattingEnabled = true;
			this.comboBox_splashFile.Location = new System.Drawing.Point(343, 417);
			this.comboBox_splashFile.Name = "comboBox_splashFile";
			this.comboBox_splashFile.Size = new System.Drawing.Size(142, 25);
			this.comboBox_splashFile.TabIndex = 21;
			// 
			// textBox_splashFile_now
			// 
			this.textBox_splashFile_now.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_splashFile_now.Location = new System.Drawing.Point(493, 421);
			this.textBox_splashFile_now.Margin = new System.Windows.Forms.Padding(3, 1, 3, 4);
			this.textBox_splashFile_now.Name = "textBox_splashFile_now";
			this.textBox_splashFile_now.ReadOnly = true;
			this.textBox_splashFile_now.Size = new System.Drawing.Size(146, 17);
			this.textBox_splashFile_now.TabIndex = 105;
			this.textBox_splashFile_now.TabStop = false;
			this.textBox_splashFile_now.Text = "xxxxxxxxxxxxxxxxxxxxxxxxx";
			// 
			// label_splashFile
			// 
			this.label_splashFile.AutoSize = true;
			this.label_splashFile.Location = new System.Drawing.Point(340, 399);
			this.label_splashFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label_splashFile.Name = "label_splashFile";
			this.label_splashFile.Size = new System.Drawing.Size(86, 17);
			this.label_splashFile.TabIndex = 104;
			this.label_splashFile.Text = "起動画像変更";
			// 
			// comboBox_lobbyDisplay
			// 
			this.comboBox_lobbyDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_lobbyDisplay.FormattingEnabled = true;
			this.comboBox_lobbyDisplay.Location = new System.Drawing.Point(343, 465);
			this.comboBox_lobbyDisplay.Name = "comboBox_lobbyDisplay";
			this.comboBox_lobbyDisplay.Size = new System.Drawing.Size(142, 25);
			this.comboBox_lobbyDisplay.TabIndex = 22;
			// 
			// textBox_lobbyDisplay_now
			// 
			this.textBox_lobbyDisplay_now.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_lobbyDisplay_now.Location = new System.Drawing.Point(493, 469);
			this.textBox_lobbyDisplay_now.Margin = new System.Windows.Forms.Padding(3, 1, 3, 4);
			this.textBox_lobbyDisplay_now.Name = "textBox_lobbyDisplay_now";
			this.textBox_lobbyDisplay_now.ReadOnly = true;
			this.textBox_lobbyDisplay_now.Size = new System.Drawing.Size(146, 17);
			this.textBox_lobbyDisplay_now.TabIndex = 108;
			this.textBox_lobbyDisplay_now.TabStop = false;
			this.textBox_lobbyDisplay_now.Text = "xxxxxxxxxxxxxxxxxxxxxxxxx";
			// 
			// label_lobbyDisplay
			// 
			this.label_lobbyDisplay.AutoSize = true;
			this.label_lobbyDisplay.Location = new System.Drawing.Point(340, 447);
			this.label_lobbyDisplay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label_lobbyDisplay.Name = "label_lobbyDisplay";
			this.label_lobbyDisplay.Size = new System.Drawing.Size(63, 17);
			this.label_lobbyDisplay.TabIndex = 107;
			this.label_lobbyDisplay.Text = "ロビー表示";
			// 
			// button_showroom_play
			// 
			this.button_showroom_play.Image = global::VR_Start.Properties.Resources.play;
			this.button_showroom_play.Location = new System.Drawing.Point(486, 84);
			this.button_showroom_play.Name = "button_showroom_play";
			this.button_showroom_play.Size = new System.Drawing.Size(25, 25);
			this.button_showroom_play.TabIndex = 14;
			this.button_showroom_play.UseVisualStyleBackColor = true;
			this.button_showroom_play.Click += new System.EventHandler(this.button_showroom_play_Click);
			// 
			// numericUpDown_showroomBGMRate
			// 
			this.numericUpDown_showroomBGMRate.DecimalPlaces = 2;
			this.numericUpDown_showroomBGMRate.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
			this.numericUpDown_showroomBGMRate.Location = new System.Drawing.Point(343, 34);
			this.numericUpDown_showroomBGMRate.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDown_showroomBGMRate.Name = "numericUpDown_showroomBGMRate";
			this.numericUpDown_showroomBGMRate.Size = new System.Drawing.Size(107, 24);
			this.numericUpDown_showroomBGMRate.TabIndex = 12;
			this.numericUpDown_showroomBGMRate.Value = new decimal(new int[] { 1, 0, 0, 131072 });
			this.numericUpDown_showroomBGMRate.ValueChanged += new System.EventHandler(this.numericUpDown_showroomBGMRate_ValueChanged);
			// 
			// textBox_showroomBGMName_now
			// 
			this.textBox_showroomBGMName_now.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_showroomBGMName_now.Location = new System.Drawing.Point(517, 87);
			this.textBox_showroomBGMName_now.Margin = new System.Windows.Forms.Padding(3, 1, 3, 4);
			this.textBox_showroomBGMName_now.Name = "textBox_showroomBGMName_now";
			this.textBox_showroomBGMName_now.ReadOnly = true;
			this.textBox_showroomBGMName_now.Size = new System.Drawing.Size(121, 17);
			this.textBox_showroomBGMName_now.TabIndex = 115;
			this.textBox_showroomBGMName_now.TabStop = false;
			this.textBox_showroomBGMName_now.Text = "xxxxxxxxxxxxxxxxxxxxxxxxx";
			// 
			// textBox_showroomBGMRate_now
			// 
			this.textBox_showroomBGMRate_now.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_showroomBGMRate_now.Location = new System.Drawing.Point(456, 37);
			this.textBox_showroomBGMRate_now.Margin = new System.Windows.Forms.Padding(3, 1, 3, 4);
			this.textBox_showroomBGMRate_now.Name = "textBox_showroomBGMRate_now";
			this.textBox_showroomBGMRate_now.ReadOnly = true;
			this.textBox_showroomBGMRate_now.Size = new System.Drawing.Size(181, 17);
			this.textBox_showroomBGMRate_now.TabIndex = 114;
			this.textBox_showroomBGMRate_now.TabStop = false;
			this.textBox_showroomBGMRate_now.Text = "xxxxxxxxxxxxxxxxxxxxxxxxx";
			// 
			// comboBox_showroomBGMName
			// 
			this.comboBox_showroomBGMName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_showroomBGMName.FormattingEnabled = true;
			this.comboBox_showroomBGMName.Location = new System.Drawing.Point(343, 83);
			this.comboBox_showroomBGMName.Name = "comboBox_showroomBGMName";
			this.comboBox_showroomBGMName.Size = new System.Drawing.Size(142, 25);
			this.comboBox_showroomBGMName.Sorted = true;
			this.comboBox_showroomBGMName.TabIndex = 13;
			this.comboBox_showroomBGMName.SelectedIndexChanged += new System.EventHandler(this.comboBox_showroomBGMName_SelectedIndexChanged);
			// 
			// label_showroomBGMName
			// 
			this.label_showroomBGMName.AutoSize = true;
			this.label_showroomBGMName.Location = new System.Drawing.Point(340, 65);
			this.label_showroomBGMName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label_showroomBGMName.Name = "label_showroomBGMName";
			this.label_showroomBGMName.Size = new System.Drawing.Size(87, 17);
			this.label_showroomBGMName.TabIndex = 113;
			this.label_showroomBGMName.Text = "BGMファイル名";
			// 
			// label_showroomBGMRate
			// 
			this.label_showroomBGMRate.AutoSize = true;
			this.label_showroomBGMRate.Location = new System.Drawing.Point(340, 15);
			this.label_showroomBGMRate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label_showroomBGMRate.Name = "label_showroomBGMRate";
			this.label_showroomBGMRate.Size = new System.Drawing.Size(104, 17);
			this.label_showroomBGMRate.TabIndex = 112;
			this.label_showroomBGMRate.Text = "BGM音量[0～1]";
			// 
			// label_entryUrl
			// 
			this.label_entryUrl.AutoSize = true;
			this.label_entryUrl.Location = new System.Drawing.Point(649, 399);
			this.label_entryUrl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			this.label_entryUrl.Name = "label_entryUrl";
			this.label_entryUrl.Size = new System.Drawing.Size(85, 17);
			this.label_entryUrl.TabIndex = 116;
			this.label_entryUrl.Text = "新規登録URL";
			// 
			// textBoxEx_entryUrl
			// 
			this.textBoxEx_entryUrl.Location = new System.Drawing.Point(652, 417);
			this.textBoxEx_entryUrl.Multiline = true;
			this.textBoxEx_entryUrl.Name = "textBoxEx_entryUrl";
			this.textBoxEx_entryUrl.Size = new System.Drawing.Size(173, 73);
			this.textBoxEx_entryUrl.TabIndex = 117;
			// 
			// FormFPSControllerParameter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(842, 579);
			this.Controls.Add(this.textBoxEx_entryUrl);
			this.Controls.Add(this.label_entryUrl);
			this.Controls.Add(this.button_showroom_play);
			this.Controls.Add(this.numericUpDown_showroomBGMRate);
			this.Controls.Add(this.textBox_showroomBGMName_now);
			this.Controls.Add(this.textBox_showroomBGMRate_now);
			this.Controls.Add(this.comboBox_showroomBGMName);
			this.Controls.Add(this.label_showroomBGMName);
			this.Controls.Add(this.label_showroomBGMRate);
			this.Controls.Add(this.comboBox_lobbyDisplay);
			this.Controls.Add(this.textBox_lobbyDisplay_now);
			this.Controls.Add(this.label_lobbyDisplay);
			this.Controls.Add(this.comboBox_splashFile);
			this.Controls.Add(this.textBox_splashFile_now);
			this.Controls.Add(this.label_splashFile);
			this.Controls.Add(this.numericUpDown_sendRecordTime);
			this.Controls.Add(this.textBox_sendRecordTime_now);
			this.Controls.Add(this.label_sendRecordTime);
			this.Controls.Add(this.numericUpDown_dataValidTime);
			this.Controls.Add(this.textBox_dataValidTime_now);
			this.Controls.Add(this.label_dataValidTime);
			this.Controls.Add(this.numericUpDown_moveSpeed_wheel);
			this.Controls.Add(this.textBox_moveSpeed_wheel_now);
			this.Controls.Add(this.label_moveSpeed_wheel);
			this.Controls.Add(this.button_play);
			this.Controls.Add(this.checkBox_update);
			this.Controls.Add(this.pictureBox_display);
			this.Controls.Add(this.pictureBox_power);
			this.Controls.Add(this.checkBox_isRangeAutoControl);
			this.Controls.Add(this.checkBox_isFullScreen);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.numericUpDown_screenHeight);
			this.Controls.Add(this.numericUpDown_screenWidth);
			this.Controls.Add(this.numericUpDown_boothObjectRange);
			this.Controls.Add(this.numericUpDown_boothRange);
			this.Controls.Add(this.numericUpDown_boothObjectRangeUnderLimit);
			this.Controls.Add(this.numericUpDown_boothRangeUnderLimit);
			this.Controls.Add(this.numericUpDown_optionBGMRate);
			this.Controls.Add(this.numericUpDown_optionEnvironmentRate);
			this.Controls.Add(this.numericUpDown_optionMoveSpeedRate);
			this.Controls.Add(this.numericUpDown_optionRotateSpeedRate);
			this.Controls.Add(this.numericUpDown_mouseSmoothingRate);
			this.Controls.Add(this.numericUpDown_cameraPitchUnderLimit);
			this.Controls.Add(this.numericUpDown_cameraPitchUpperLimit);
			this.Controls.Add(this.numericUpDown_dashMoveSpeedRate);
			this.Controls.Add(this.numericUpDown_moveSpeed_pc);
			this.Controls.Add(this.numericUpDown_rotateSpeed_arrow);
			this.Controls.Add(this.numericUpDown_rotateSpeed_mouse);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.textBox_resolution_now);
			this.Controls.Add(this.textBox_qualityLevel_now);
			this.Controls.Add(this.textBox_optionBGMName_now);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.textBox_boothObjectRange_now);
			this.Controls.Add(this.textBox_boothRange_now);
			this.Controls.Add(this.textBox_boothObjectRangeUnderLimit_now);
			this.Controls.Add(this.textBox_boothRangeUnderLimit_now);
			this.Controls.Add(this.textBox_optionBGMRate_now);
			this.Controls.Add(this.textBox_optionEnvironmentRate_now);
			this.Controls.Add(this.textBox_optionMoveSpeedRate_now);
			this.Controls.Add(this.textBox_optionRotateSpeedRate_now);
			this.Controls.Add(this.textBox_mouseSmoothingRate_now);
			this.Controls.Add(this.textBox_cameraPitchUnderLimit_now);
			this.Controls.Add(this.textBox_cameraPitchUpperLimit_now);
			this.Controls.Add(this.textBox_dashMoveSpeedRate_now);
			this.Controls.Add(this.textBox_moveSpeed_pc_now);
			this.Controls.Add(this.textBox_rotateSpeed_arrow_now);
			this.Controls.Add(this.textBox_rotateSpeed_mouse_now);
			this.Controls.Add(this.comboBox_gammaValue);
			this.Controls.Add(this.comboBox_optionBGMName);
			this.Controls.Add(this.button_reset);
			this.Controls.Add(this.label_x);
			this.Controls.Add(this.comboBox_qualityLevel);
			this.Controls.Add(this.label_cameraPitchUnderLimit);
			this.Controls.Add(this.comboBox_resolution);
			this.Controls.Add(this.textBox_gammaValue_now);
			this.Controls.Add(this.label_resolution);
			this.Controls.Add(this.label_qualityLevel);
			this.Controls.Add(this.label_gammaValue);
			this.Controls.Add(this.label_boothObjectRange);
			this.Controls.Add(this.label_boothRange);
			this.Controls.Add(this.label_boothObjectRangeUnderLimit);
			this.Controls.Add(this.label_boothRangeUnderLimit);
			this.Controls.Add(this.label_optionBGMName);
			this.Controls.Add(this.label_optionBGMRate);
			this.Controls.Add(this.label_optionEnvironmentRate);
			this.Controls.Add(this.label_optionMoveSpeedRate);
			this.Controls.Add(this.label_optionRotateSpeedRate);
			this.Controls.Add(this.label_mouseSmoothingRate);
			this.Controls.Add(this.label_cameraPitchUpperLimit);
			this.Controls.Add(this.label_dashMoveSpeedRate);
			this.Controls.Add(this.label_moveSpeed_pc);
			this.Controls.Add(this.label_rotateSpeed_arrow);
			this.Controls.Add(this.label_rotateSpeed_mouse);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonSave);
			this.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormFPSControllerParameter";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "操作パラメータ";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormFPSControllerParameter_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormFPSControllerParameter_FormClosed);
			this.Load += new System.EventHandler(this.FormFPSControllerParameter_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rotateSpeed_mouse)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rotateSpeed_arrow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_moveSpeed_pc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dashMoveSpeedRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cameraPitchUpperLimit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cameraPitchUnderLimit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_mouseSmoothingRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_optionRotateSpeedRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_optionMoveSpeedRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_optionEnvironmentRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_optionBGMRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_boothRangeUnderLimit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_boothObjectRangeUnderLimit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_boothRange)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_boothObjectRange)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_screenWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_screenHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_power)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_display)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_moveSpeed_wheel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dataValidTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sendRecordTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_showroomBGMRate)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label label_rotateSpeed_mouse;
		private System.Windows.Forms.Label label_rotateSpeed_arrow;
		private System.Windows.Forms.Label label_moveSpeed_pc;
		private System.Windows.Forms.Label label_dashMoveSpeedRate;
		private System.Windows.Forms.Label label_cameraPitchUpperLimit;
		private System.Windows.Forms.Label label_mouseSmoothingRate;
		private System.Windows.Forms.Label label_optionRotateSpeedRate;
		private System.Windows.Forms.Label label_optionMoveSpeedRate;
		private System.Windows.Forms.Label label_optionEnvironmentRate;
		private System.Windows.Forms.Label label_optionBGMRate;
		private System.Windows.Forms.Label label_optionBGMName;
		private System.Windows.Forms.Label label_boothRangeUnderLimit;
		private System.Windows.Forms.Label label_boothObjectRangeUnderLimit;
		private System.Windows.Forms.Label label_boothRange;
		private System.Windows.Forms.Label label_boothObjectRange;
		private System.Windows.Forms.Label label_gammaValue;
		private System.Windows.Forms.Label label_qualityLevel;
		private System.Windows.Forms.Label label_resolution;
		private System.Windows.Forms.ComboBox comboBox_resolution;
		private System.Windows.Forms.Label label_cameraPitchUnderLimit;
		private System.Windows.Forms.ComboBox comboBox_qualityLevel;
		private System.Windows.Forms.Label label_x;
		private System.Windows.Forms.Button button_reset;
		private System.Windows.Forms.ComboBox comboBox_optionBGMName;
		private System.Windows.Forms.ComboBox comboBox_gammaValue;
		private System.Windows.Forms.TextBox textBox_gammaValue_now;
		private System.Windows.Forms.TextBox textBox_rotateSpeed_mouse_now;
		private System.Windows.Forms.TextBox textBox_rotateSpeed_arrow_now;
		private System.Windows.Forms.TextBox textBox_moveSpeed_pc_now;
		private System.Windows.Forms.TextBox textBox_dashMoveSpeedRate_now;
		private System.Windows.Forms.TextBox textBox_cameraPitchUpperLimit_now;
		private System.Windows.Forms.TextBox textBox_cameraPitchUnderLimit_now;
		private System.Windows.Forms.TextBox textBox_mouseSmoothingRate_now;
		private System.Windows.Forms.TextBox textBox_optionRotateSpeedRate_now;
		private System.Windows.Forms.TextBox textBox_optionMoveSpeedRate_now;
		private System.Windows.Forms.TextBox textBox_optionEnvironmentRate_now;
		private System.Windows.Forms.TextBox textBox_optionBGMRate_now;
		private System.Windows.Forms.TextBox textBox_boothRangeUnderLimit_now;
		private System.Windows.Forms.TextBox textBox_boothObjectRangeUnderLimit_now;
		private System.Windows.Forms.TextBox textBox_boothRange_now;
		private System.Windows.Forms.TextBox textBox_boothObjectRange_now;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox textBox_qualityLevel_now;
		private System.Windows.Forms.TextBox textBox_resolution_now;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.NumericUpDown numericUpDown_rotateSpeed_mouse;
		private System.Windows.Forms.NumericUpDown numericUpDown_rotateSpeed_arrow;
		private System.Windows.Forms.NumericUpDown numericUpDown_moveSpeed_pc;
		private System.Windows.Forms.NumericUpDown numericUpDown_dashMoveSpeedRate;
		private System.Windows.Forms.NumericUpDown numericUpDown_cameraPitchUpperLimit;
		private System.Windows.Forms.NumericUpDown numericUpDown_cameraPitchUnderLimit;
		private System.Windows.Forms.NumericUpDown numericUpDown_mouseSmoothingRate;
		private System.Windows.Forms.NumericUpDown numericUpDown_optionRotateSpeedRate;
		private System.Windows.Forms.NumericUpDown numericUpDown_optionMoveSpeedRate;
		private System.Windows.Forms.NumericUpDown numericUpDown_optionEnvironmentRate;
		private System.Windows.Forms.NumericUpDown numericUpDown_optionBGMRate;
		private System.Windows.Forms.NumericUpDown numericUpDown_boothRangeUnderLimit;
		private System.Windows.Forms.NumericUpDown numericUpDown_boothObjectRangeUnderLimit;
		private System.Windows.Forms.NumericUpDown numericUpDown_boothRange;
		private System.Windows.Forms.NumericUpDown numericUpDown_boothObjectRange;
		private System.Windows.Forms.NumericUpDown numericUpDown_screenWidth;
		private System.Windows.Forms.NumericUpDown numericUpDown_screenHeight;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox checkBox_isFullScreen;
		private System.Windows.Forms.CheckBox checkBox_isRangeAutoControl;
		private System.Windows.Forms.PictureBox pictureBox_power;
		private System.Windows.Forms.PictureBox pictureBox_display;
		private System.Windows.Forms.CheckBox checkBox_update;
		private System.Windows.Forms.TextBox textBox_optionBGMName_now;
		private System.Windows.Forms.Button button_play;
		private System.Windows.Forms.NumericUpDown numericUpDown_moveSpeed_wheel;
		private System.Windows.Forms.TextBox textBox_moveSpeed_wheel_now;
		private System.Windows.Forms.Label label_moveSpeed_wheel;
		private System.Windows.Forms.NumericUpDown numericUpDown_dataValidTime;
		private System.Windows.Forms.TextBox textBox_dataValidTime_now;
		private System.Windows.Forms.Label label_dataValidTime;
		private System.Windows.Forms.NumericUpDown numericUpDown_sendRecordTime;
		private System.Windows.Forms.TextBox textBox_sendRecordTime_now;
		private System.Windows.Forms.Label label_sendRecordTime;
		private System.Windows.Forms.ComboBox comboBox_splashFile;
		private System.Windows.Forms.TextBox textBox_splashFile_now;
		private System.Windows.Forms.Label label_splashFile;
		private System.Windows.Forms.ComboBox comboBox_lobbyDisplay;
		private System.Windows.Forms.TextBox textBox_lobbyDisplay_now;
		private System.Windows.Forms.Label label_lobbyDisplay;
		private System.Windows.Forms.Button button_showroom_play;
		private System.Windows.Forms.NumericUpDown numericUpDown_showroomBGMRate;
		private System.Windows.Forms.TextBox textBox_showroomBGMName_now;
		private System.Windows.Forms.TextBox textBox_showroomBGMRate_now;
		private System.Windows.Forms.ComboBox comboBox_showroomBGMName;
		private System.Windows.Forms.Label label_showroomBGMName;
		private System.Windows.Forms.Label label_showroomBGMRate;
		private System.Windows.Forms.Label label_entryUrl;
		private TextBoxEx textBoxEx_entryUrl;
	}
}
