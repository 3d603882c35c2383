namespace VR_Start
{
	partial class FormVRStart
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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVRStart));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox_invitecode = new System.Windows.Forms.TextBox();
			this.textBox_email = new System.Windows.Forms.TextBox();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.PictureBox_splash = new System.Windows.Forms.PictureBox();
			this.LinkEntry = new System.Windows.Forms.LinkLabel();
			this.label_ve_version = new System.Windows.Forms.Label();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.setting_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SignUp_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.PerformanceCheck_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FPSControllerParameter_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Reset_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.Exit_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Usage_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Inquiry_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pictureBox_inquiry = new System.Windows.Forms.PictureBox();
			this.pictureBox_performanceCheck = new System.Windows.Forms.PictureBox();
			this.pictureBox_FPSControllerParameter = new System.Windows.Forms.PictureBox();
			this.checkBox_update = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox_splash)).BeginInit();
			this.menuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_inquiry)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_performanceCheck)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_FPSControllerParameter)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(22, 372);
			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(63, 17);
			this.label1.TabIndex = 0;
			this.label1.Text = "招待コード";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(22, 443);
			this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(104, 17);
			this.label2.TabIndex = 1;
			this.label2.Text = "登録メールアドレス";
			// 
			// textBox_invitecode
			// 
			this.textBox_invitecode.Location = new System.Drawing.Point(25, 391);
			this.textBox_invitecode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textBox_invitecode.Name = "textBox_invitecode";
			this.textBox_invitecode.Size = new System.Drawing.Size(287, 24);
			this.textBox_invitecode.TabIndex = 2;
			// 
			// textBox_email
			// 
			this.textBox_email.Location = new System.Drawing.Point(25, 464);
			this.textBox_email.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textBox_email.Name = "textBox_email";
			this.textBox_email.Size = new System.Drawing.Size(287, 24);
			this.textBox_email.TabIndex = 3;
			// 
			// ButtonOK
			// 
			this.ButtonOK.Location = new System.Drawing.Point(335, 414);
			this.ButtonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(110, 46);
			this.ButtonOK.TabIndex = 4;
			this.ButtonOK.Text = "スタート";
			this.ButtonOK.UseVisualStyleBackColor = true;
			this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
			// 
			// PictureBox_splash
			// 
			this.PictureBox_splash.Cursor = System.Windows.Forms.Cursors.Hand;
			this.PictureBox_splash.Location = new System.Drawing.Point(68, 27);
			this.PictureBox_splash.Name = "PictureBox_splash";
			this.PictureBox_splash.Size = new System.Drawing.Size(330, 330);
			this.PictureBox_splash.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.PictureBox_splash.TabIndex = 5;
			this.PictureBox_splash.TabStop = false;
			this.PictureBox_splash.Click += new System.EventHandler(this.PictureBox_splash_Click);
			// 
			// LinkEntry
			// 
			this.LinkEntry.AutoSize = true;
			this.LinkEntry.Location = new System.Drawing.Point(213, 492);
			this.LinkEntry.Name = "LinkEntry";
			this.LinkEntry.Size = new System.Drawing.Size(99, 17);
			this.LinkEntry.TabIndex = 6;
			this.LinkEntry.TabStop = true;
			this.LinkEntry.Text = "新規登録はこちら";
			this.LinkEntry.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkEntry_LinkClicked);
			// 
			// label_ve_version
			// 
			this.label_ve_version.AutoSize = true;
			this.label_ve_version.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_ve_version.Location = new System.Drawing.Point(2, 515);
			this.label_ve_version.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label_ve_version.Name = "label_ve_version";
			this.label_ve_version.Size = new System.Drawing.Size(97, 14);
			this.label_ve_version.TabIndex = 7;
			this.label_ve_version.Text = "label_ve_version";
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.setting_ToolStripMenuItem,
			this.ヘルプHToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(466, 27);
			this.menuStrip1.TabIndex = 8;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// setting_ToolStripMenuItem
			// 
			this.setting_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.SignUp_ToolStripMenuItem,
			this.PerformanceCheck_ToolStripMenuItem,
			this.FPSControllerParameter_ToolStripMenuItem,
			this.Reset_ToolStripMenuItem,
			this.toolStripMenuItem1,
			this.Exit_ToolStripMenuItem});
			this.setting_ToolStripMenuItem.Name = "setting_ToolStripMenuItem";
			this.setting_ToolStripMenuItem.Size = new System.Drawing.Size(64, 23);
			this.setting_ToolStripMenuItem.Text = "設定(&S)";
			// 
			// SignUp_ToolStripMenuItem
			// 
			this.SignUp_ToolStripMenuItem.Name = "SignUp_ToolStripMenuItem";
			this.SignUp_ToolStripMenuItem.Size = new System.Drawing.Size(236, 24);
			this.SignUp_ToolStripMenuItem.Text = "新規登録(&S)";
			this.SignUp_ToolStripMenuItem.Click += new System.EventHandler(this.SignUp_ToolStripMenuItem_Click);
			// 
			// PerformanceCheck_ToolStripMenuItem
			// 
			this.PerformanceCheck_ToolStripMenuItem.Name = "PerformanceCheck_ToolStripMenuItem";
			this.PerformanceCheck_ToolStripMenuItem.Size = new System.Drawing.Size(236, 24);
			this.PerformanceCheck_ToolStripMenuItem.Text = "パソコン能力をチェックする(&C)";
			this.PerformanceCheck_ToolStripMenuItem.Click += new System.EventHandler(this.PerformanceCheck_ToolStripMenuItem_Click);
			// 
			// FPSControllerParameter_ToolStripMenuItem
			// 
			this.FPSControllerParameter_ToolStripMenuItem.Name = "FPSControllerParameter_ToolStripMenuItem";
			this.FPSControllerParameter_ToolStripMenuItem.Size = new System.Drawing.Size(236, 24);
			this.FPSControllerParameter_ToolStripMenuItem.Text = "操作パラメータ(&P)";
			this.FPSControllerParameter_ToolStripMenuItem.Click += new System.EventHandler(this.FPSControllerParameter_ToolStripMenuItem_Click);
			// 
			// Reset_ToolStripMenuItem
			// 
			this.Reset_ToolStripMenuItem.Name = "Reset_ToolStripMenuItem";
			this.Reset_ToolStripMenuItem.Size = new System.Drawing.Size(236, 24);
			this.Reset_ToolStripMenuItem.Text = "リセット(&R)";
			this.Reset_ToolStripMenuItem.Click += new System.EventHandler(this.Reset_ToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(233, 6);
			// 
			// Exit_ToolStripMenuItem
			// 
			this.Exit_ToolStripMenuItem.Name = "Exit_ToolStripMenuItem";
			this.Exit_ToolStripMenuItem.Size = new System.Drawing.Size(236, 24);
			this.Exit_ToolStripMenuItem.Text = "終了(&X)";
			this.Exit_ToolStripMenuItem.Click += new System.EventHandler(this.Exit_ToolStripMenuItem_Click);
			// 
			// ヘルプHToolStripMenuItem
			// 
			this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.Usage_ToolStripMenuItem,
			this.Inquiry_ToolStripMenuItem});
			this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
			this.ヘルプHToolStripMenuItem.Size = new System.Drawing.Size(73, 23);
			this.ヘルプHToolStripMenuItem.Text = "ヘルプ(&H)";
			// 
			// Usage_ToolStripMenuItem
			// 
			this.Usage_ToolStripMenuItem.Name = "Usage_ToolStripMenuItem";
			this.Usage_ToolStripMenuItem.Size = new System.Drawing.Size(152, 24);
			this.Usage_ToolStripMenuItem.Text = "操作方法(&H)";
			this.Usage_ToolStripMenuItem.Click += new System.EventHandler(this.Usage_ToolStripMenuItem_Click);
			// 
			// Inquiry_ToolStripMenuItem
			// 
			this.Inquiry_ToolStripMenuItem.Name = "Inquiry_ToolStripMenuItem";
			this.Inquiry_ToolStripMenuItem.Size = new System.Drawing.Size(152, 24);
			this.Inquiry_ToolStripMenuItem.Text = "お問合せ(&C)";
			this.Inquiry_ToolStripMenuItem.Click += new System.EventHandler(this.Inquiry_ToolStripMenuItem_Click);
			// 
			// pictureBox_inquiry
			// 
			this.pictureBox_inquiry.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBox_inquiry.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_inquiry.Image")));
			this.pictureBox_inquiry.Location = new System.Drawing.Point(422, 30);
			this.pictureBox_inquiry.Name = "pictureBox_inquiry";
			this.pictureBox_inquiry.Size = new System.Drawing.Size(34, 34);
			this.pictureBox_inquiry.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox_inquiry.TabIndex = 9;
			this.pictureBox_inquiry.TabStop = false;
			this.pictureBox_inquiry.Click += new System.EventHandler(this.pictureBox_inquiry_Click);
			// 
			// pictureBox_performanceCheck
			// 
			this.pictureBox_performanceCheck.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBox_performanceCheck.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_performanceCheck.Image")));
			this.pictureBox_performanceCheck.Location = new System.Drawing.Point(422, 70);
			this.pictureBox_performanceCheck.Name = "pictureBox_performanceCheck";
			this.pictureBox_performanceCheck.Size = new System.Drawing.Size(34, 34);
			this.pictureBox_performanceCheck.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox_performanceCheck.TabIndex = 10;
			this.pictureBox_performanceCheck.TabStop = false;
			this.pictureBox_performanceCheck.Click += new System.EventHandler(this.pictureBox_performanceCheck_Click);
			// 
			// pictureBox_FPSControllerParameter
			// 
			this.pictureBox_FPSControllerParameter.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBox_FPSControllerParameter.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_FPSControllerParameter.Image")));
			this.pictureBox_FPSControllerParameter.Location = new System.Drawing.Point(422, 110);
			this.pictureBox_FPSControllerParameter.Name = "pictureBox_FPSControllerParameter";
			this.pictureBox_FPSControllerParameter.Size = new System.Drawing.Size(34, 34);
			this.pictureBox_FPSControllerParameter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox_FPSControllerParameter.TabIndex = 11;
			this.pictureBox_FPSControllerParameter.TabStop = false;
			this.pictureBox_FPSControllerParameter.Click += new System.EventHandler(this.pictureBox_FPSControllerParameter_Click);
			// 
			// checkBox_update
			// 
			this.checkBox_update.AutoSize = true;
			this.checkBox_update.Checked = true;
			this.checkBox_update.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_update.Location = new System.Drawing.Point(378, 508);
			this.checkBox_update.Name = "checkBox_update";
			this.checkBox_update.Size = new System.Drawing.Size(88, 21);
			this.checkBox_update.TabIndex = 28;
			this.checkBox_update.Text = "更新チェック";
			this.checkBox_update.UseVisualStyleBackColor = true;
			this.checkBox_update.Visible = false;
			// 
			// FormVRStart
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(466, 531);
			this.Controls.Add(this.checkBox_update);
			this.Controls.Add(this.pictureBox_FPSControllerParameter);
			this.Controls.Add(this.pictureBox_performanceCheck);
			this.Controls.Add(this.pictureBox_inquiry);
			this.Controls.Add(this.label_ve_version);
			this.Controls.Add(this.LinkEntry);
			this.Controls.Add(this.PictureBox_splash);
			this.Controls.Add(this.ButtonOK);
			this.Controls.Add(this.textBox_email);
			this.Controls.Add(this.textBox_invitecode);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.menuStrip1);
			this.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormVRStart";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "VR Start";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormVRStart_FormClosed);
			this.Load += new System.EventHandler(this.FormVRStart_Load);
			((System.ComponentModel.ISupportInitialize)(this.PictureBox_splash)).EndInit();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_inquiry)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_performanceCheck)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_FPSControllerParameter)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBox_invitecode;
		private System.Windows.Forms.TextBox textBox_email;
		private System.Windows.Forms.Button ButtonOK;
		private System.Windows.Forms.PictureBox PictureBox_splash;
		private System.Windows.Forms.LinkLabel LinkEntry;
		private System.Windows.Forms.Label label_ve_version;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem setting_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem SignUp_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem PerformanceCheck_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem Exit_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ヘルプHToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Usage_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Inquiry_ToolStripMenuItem;
		private System.Windows.Forms.PictureBox pictureBox_inquiry;
		private System.Windows.Forms.PictureBox pictureBox_performanceCheck;
		private System.Windows.Forms.ToolStripMenuItem FPSControllerParameter_ToolStripMenuItem;
		private System.Windows.Forms.PictureBox pictureBox_FPSControllerParameter;
		private System.Windows.Forms.CheckBox checkBox_update;
		private System.Windows.Forms.ToolStripMenuItem Reset_ToolStripMenuItem;
	}
}
