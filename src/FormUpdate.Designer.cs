namespace VR_Start
{
    partial class FormUpdate
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label_now_version_title;
        private System.Windows.Forms.Label label_new_version_title;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label_now_version;
        private System.Windows.Forms.Label label_new_version;
        private System.Windows.Forms.Label label_update_msg;
        private System.Windows.Forms.Label label_update_confirm;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Label label_progress;
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUpdate));
            this.label_now_version_title = new System.Windows.Forms.Label();
            this.label_new_version_title = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label_now_version = new System.Windows.Forms.Label();
            this.label_new_version = new System.Windows.Forms.Label();
            this.label_update_msg = new System.Windows.Forms.Label();
            this.label_update_confirm = new System.Windows.Forms.Label();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.label_progress = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label_now_version_title
            // 
            this.label_now_version_title.AutoSize = true;
            this.label_now_version_title.Location = new System.Drawing.Point(54, 86);
            this.label_now_version_title.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_now_version_title.Name = "label_now_version_title";
            this.label_now_version_title.Size = new System.Drawing.Size(158, 17);
            this.label_now_version_title.TabIndex = 1;
            this.label_now_version_title.Text = "label_now_version_title";
            // 
            // label_new_version_title
            // 
            this.label_new_version_title.AutoSize = true;
            this.label_new_version_title.Location = new System.Drawing.Point(54, 143);
            this.label_new_version_title.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_new_version_title.Name = "label_new_version_title";
            this.label_new_version_title.Size = new System.Drawing.Size(158, 17);
            this.label_new_version_title.TabIndex = 2;
            this.label_new_version_title.Text = "label_new_version_title";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(57, 278);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(348, 26);
            this.progressBar1.TabIndex = 3;
            // 
            // label_now_version
            // 
            this.label_now_version.AutoSize = true;
            this.label_now_version.Location = new System.Drawing.Point(78, 103);
            this.label_now_version.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_now_version.Name = "label_now_version";
            this.label_now_version.Size = new System.Drawing.Size(126, 17);
            this.label_now_version.TabIndex = 4;
            this.label_now_version.Text = "label_now_version";
            // 
            // label_new_version
            // 
            this.label_new_version.AutoSize = true;
            this.label_new_version.Location = new System.Drawing.Point(78, 160);
            this.label_new_version.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_new_version.Name = "label_new_version";
            this.label_new_version.Size = new System.Drawing.Size(126, 17);
            this.label_new_version.TabIndex = 5;
            this.label_new_version.Text = "label_new_version";
            // 
            // label_update_msg
            // 
            this.label_update_msg.AutoSize = true;
            this.label_update_msg.Location = new System.Drawing.Point(54, 44);
            this.label_update_msg.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_update_msg.Name = "label_update_msg";
            this.label_update_msg.Size = new System.Drawing.Size(125, 17);
            this.label_update_msg.TabIndex = 6;
            this.label_update_msg.Text = "label_update_msg";
            // 
            // label_update_confirm
            // 
            this.label_update_confirm.AutoSize = true;
            this.label_update_confirm.Location = new System.Drawing.Point(54, 207);
            this.label_update_confirm.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_update_confirm.Name = "label_update_confirm";
            this.label_update_confirm.Size = new System.Drawing.Size(146, 17);
            this.label_update_confirm.TabIndex = 7;
            this.label_update_confirm.Text = "label_update_confirm";
            // 
            // ButtonOK
            // 
            this.ButtonOK.Location = new System.Drawing.Point(57, 350);
            this.ButtonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(110, 46);
            this.ButtonOK.TabIndex = 1;
            this.ButtonOK.Text = "更新する";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new System.Drawing.Point(295, 350);
            this.ButtonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(110, 46);
            this.ButtonCancel.TabIndex = 0;
            this.ButtonCancel.Text = "更新しない";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // label_progress
            // 
            this.label_progress.Location = new System.Drawing.Point(57, 251);
            this.label_progress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_progress.Name = "label_progress";
            this.label_progress.Size = new System.Drawing.Size(348, 25);
            this.label_progress.TabIndex = 10;
            this.label_progress.Text = "label_progress";
            this.label_progress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(466, 439);
            this.Controls.Add(this.label_update_confirm);
            this.Controls.Add(this.label_progress);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.label_update_msg);
            this.Controls.Add(this.label_new_version);
            this.Controls.Add(this.label_now_version);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label_new_version_title);
            this.Controls.Add(this.label_now_version_title);
            this.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "FormUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VR Start";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormUpdate_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormUpdate_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
