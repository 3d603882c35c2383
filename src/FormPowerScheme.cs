using System;
using System.Windows.Forms;

namespace VR_Start
{
    /// <summary>
    /// パソコン能力のチェック画面。PCの情報と電源プランを表示し、高パフォーマンスへ切り替えられる。
    /// Program.SetReplaceString を呼んでから開くこと。
    /// </summary>
    public partial class FormPowerScheme : Form
    {
        public FormPowerScheme(VE_VERSION vRemote)
        {
            InitializeComponent();
            Program.LogSave("FormPowerScheme");

            string strReport = "";
            strReport += "PC:%%PC_NAME%%\r\n";
            strReport += "CPU:%%CPU_NAME%%\r\n";
            strReport += "GPU:%%ADAPTER_DESCIPTION%%\r\n";
            strReport += "OS:%%OS_CAPTION%% ( %%OS_VERSION%% )\r\n";
            strReport += "MEM:%%MAIN_MEMORY_GB%% GB ( %%USABLE_MEMORY_GB%% GB )\r\n";
            textBox_report.Text = Program.m_replaceString.ReplaceAll(strReport);

            label_noGpu.Visible = !PowerScheme.IsExistGeForceOrRadeon();
            ShowPowerPlan();
        }

        private void ShowPowerPlan()
        {
            label_powerPlan.Text = "電源プラン：" + PowerScheme.GetActiveSchemeName();
            bool bHigh = PowerScheme.IsHighPerformanceActive();
            label_highPerformance.Text = bHigh ? "高パフォーマンスに設定されています" : "高パフォーマンスに設定されていません";
            button_highPerformance.Enabled = !bHigh;
        }

        private void button_highPerformance_Click(object sender, EventArgs e)
        {
            if (!PowerScheme.SetHighPerformance())
            {
                MessageBox.Show(this, "電源プランを切り替えられませんでした", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            ShowPowerPlan();
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
