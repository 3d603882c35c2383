namespace VR_Start
{
    partial class FormReset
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
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.checkBox_deleteApp = new System.Windows.Forms.CheckBox();
            this.checkBox_resetParameter = new System.Windows.Forms.CheckBox();
            this.checkBox_deleteCache = new System.Windows.Forms.CheckBox();
            this.textBox_description = new System.Windows.Forms.TextBox();
            this.checkBox_deleteEmail = new System.Windows.Forms.CheckBox();
            this.checkBox_deleteInviteCode = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(278, 290);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(116, 43);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(93, 290);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(116, 43);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // checkBox_deleteApp
            // 
            this.checkBox_deleteApp.AutoSize = true;
            this.checkBox_deleteApp.Location = new System.Drawing.Point(40, 145);
            this.checkBox_deleteApp.Name = "checkBox_deleteApp";
            this.checkBox_deleteApp.Size = new System.Drawing.Size(330, 21);
            this.checkBox_deleteApp.TabIndex = 4;
            this.checkBox_deleteApp.Text = "再配布用に本体アプリを削除（最新版の再ダウンロード） ";
            this.checkBox_deleteApp.UseVisualStyleBackColor = true;
            // 
            // checkBox_resetParameter
            // 
            this.checkBox_resetParameter.AutoSize = true;
            this.checkBox_resetParameter.Checked = true;
            this.checkBox_resetParameter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_resetParameter.Location = new System.Drawing.Point(40, 37);
            this.checkBox_resetParameter.Name = "checkBox_resetParameter";
            this.checkBox_resetParameter.Size = new System.Drawing.Size(179, 21);
            this.checkBox_resetParameter.TabIndex = 0;
            this.checkBox_resetParameter.Text = "各種設定値を規定値に戻す ";
            this.checkBox_resetParameter.UseVisualStyleBackColor = true;
            // 
            // checkBox_deleteCache
            // 
            this.checkBox_deleteCache.AutoSize = true;
            this.checkBox_deleteCache.Checked = true;
            this.checkBox_deleteCache.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_deleteCache.Location = new System.Drawing.Point(40, 64);
            this.checkBox_deleteCache.Name = "checkBox_deleteCache";
            this.checkBox_deleteCache.Size = new System.Drawing.Size(172, 21);
            this.checkBox_deleteCache.TabIndex = 1;
            this.checkBox_deleteCache.Text = "会場キャッシュデータを削除 ";
            this.checkBox_deleteCache.UseVisualStyleBackColor = true;
            // 
            // textBox_description
            // 
            this.textBox_description.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_description.Location = new System.Drawing.Point(40, 189);
            this.textBox_description.Margin = new System.Windows.Forms.Padding(3, 1, 3, 4);
            this.textBox_description.Multiline = true;
            this.textBox_description.Name = "textBox_description";
            this.textBox_description.ReadOnly = true;
            this.textBox_description.Size = new System.Drawing.Size(414, 98);
            this.textBox_description.TabIndex = 65;
            this.textBox_description.TabStop = false;
            this.textBox_description.Text = "※すべてをリセットしてから再配布する事ができます。\r\n※起動画像をオリジナル画像に差し替えて再配布する方法\r\n\u3000リセット後にshowroom.pngをオリジナル画像に差し替え\r\n\u3000起動画像をshowroom.pngに変更してからZIP圧縮して配布できます。 \r\n";
            // 
            // checkBox_deleteEmail
            // 
            this.checkBox_deleteEmail.AutoSize = true;
            this.checkBox_deleteEmail.Location = new System.Drawing.Point(40, 91);
            this.checkBox_deleteEmail.Name = "checkBox_deleteEmail";
            this.checkBox_deleteEmail.Size = new System.Drawing.Size(211, 21);
            this.checkBox_deleteEmail.TabIndex = 2;
            this.checkBox_deleteEmail.Text = "表示されているメールアドレスを削除";
            this.checkBox_deleteEmail.UseVisualStyleBackColor = true;
            // 
            // checkBox_deleteInviteCode
            // 
            this.checkBox_deleteInviteCode.AutoSize = true;
            this.checkBox_deleteInviteCode.Location = new System.Drawing.Point(40, 118);
            this.checkBox_deleteInviteCode.Name = "checkBox_deleteInviteCode";
            this.checkBox_deleteInviteCode.Size = new System.Drawing.Size(196, 21);
            this.checkBox_deleteInviteCode.TabIndex = 3;
            this.checkBox_deleteInviteCode.Text = "表示されている招待コードを削除";
            this.checkBox_deleteInviteCode.UseVisualStyleBackColor = true;
            // 
            // FormReset
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(485, 367);
            this.Controls.Add(this.checkBox_deleteInviteCode);
            this.Controls.Add(this.checkBox_deleteEmail);
            this.Controls.Add(this.checkBox_deleteApp);
            this.Controls.Add(this.checkBox_resetParameter);
            this.Controls.Add(this.checkBox_deleteCache);
            this.Controls.Add(this.textBox_description);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Font = new System.Drawing.Font("Meiryo UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormReset";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "リセット";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        public System.Windows.Forms.CheckBox checkBox_deleteApp;
        public System.Windows.Forms.CheckBox checkBox_resetParameter;
        public System.Windows.Forms.CheckBox checkBox_deleteCache;
        private System.Windows.Forms.TextBox textBox_description;
        public System.Windows.Forms.CheckBox checkBox_deleteEmail;
        public System.Windows.Forms.CheckBox checkBox_deleteInviteCode;
    }
}
