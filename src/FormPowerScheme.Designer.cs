namespace VR_Start
{
    partial class FormPowerScheme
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
            this.textBox_report = new System.Windows.Forms.TextBox();
            this.label_powerPlan = new System.Windows.Forms.Label();
            this.label_highPerformance = new System.Windows.Forms.Label();
            this.label_noGpu = new System.Windows.Forms.Label();
            this.button_highPerformance = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox_report
            // 
            this.textBox_report.Location = new System.Drawing.Point(20, 20);
            this.textBox_report.Multiline = true;
            this.textBox_report.Name = "textBox_report";
            this.textBox_report.ReadOnly = true;
            this.textBox_report.Size = new System.Drawing.Size(466, 110);
            this.textBox_report.TabIndex = 0;
            this.textBox_report.TabStop = false;
            // 
            // label_powerPlan
            // 
            this.label_powerPlan.AutoSize = true;
            this.label_powerPlan.Location = new System.Drawing.Point(20, 145);
            this.label_powerPlan.Name = "label_powerPlan";
            this.label_powerPlan.Size = new System.Drawing.Size(100, 17);
            this.label_powerPlan.TabIndex = 1;
            this.label_powerPlan.Text = "label_powerPlan";
            // 
            // label_highPerformance
            // 
            this.label_highPerformance.AutoSize = true;
            this.label_highPerformance.Location = new System.Drawing.Point(20, 170);
            this.label_highPerformance.Name = "label_highPerformance";
            this.label_highPerformance.Size = new System.Drawing.Size(100, 17);
            this.label_highPerformance.TabIndex = 2;
            this.label_highPerformance.Text = "label_highPerformance";
            // 
            // label_noGpu
            // 
            this.label_noGpu.Location = new System.Drawing.Point(20, 195);
            this.label_noGpu.Name = "label_noGpu";
            this.label_noGpu.Size = new System.Drawing.Size(466, 40);
            this.label_noGpu.TabIndex = 3;
            this.label_noGpu.Text = "GeForce または Radeon のグラフィックスが見つかりません。展示会場の表示が遅くなる事があります。";
            // 
            // button_highPerformance
            // 
            this.button_highPerformance.Location = new System.Drawing.Point(20, 245);
            this.button_highPerformance.Name = "button_highPerformance";
            this.button_highPerformance.Size = new System.Drawing.Size(240, 46);
            this.button_highPerformance.TabIndex = 4;
            this.button_highPerformance.Text = "高パフォーマンスに切り替える";
            this.button_highPerformance.UseVisualStyleBackColor = true;
            this.button_highPerformance.Click += new System.EventHandler(this.button_highPerformance_Click);
            // 
            // button_close
            // 
            this.button_close.Location = new System.Drawing.Point(376, 245);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(110, 46);
            this.button_close.TabIndex = 5;
            this.button_close.Text = "閉じる";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // FormPowerScheme
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(506, 311);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.button_highPerformance);
            this.Controls.Add(this.label_noGpu);
            this.Controls.Add(this.label_highPerformance);
            this.Controls.Add(this.label_powerPlan);
            this.Controls.Add(this.textBox_report);
            this.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPowerScheme";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "パソコン能力のチェック";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBox_report;
        private System.Windows.Forms.Label label_powerPlan;
        private System.Windows.Forms.Label label_highPerformance;
        private System.Windows.Forms.Label label_noGpu;
        private System.Windows.Forms.Button button_highPerformance;
        private System.Windows.Forms.Button button_close;
    }
}
