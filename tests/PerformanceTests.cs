/*
 * Drives the performance-check window through the main form on the shared UI thread and checks its
 * report, its plan labels and its plan switch. It also checks that the entry flow opens that
 * window only under the right conditions, and that the inquiry body has its tokens filled. Each
 * test starts from the Balanced scheme and a fixed adapter name set in the constructor. Dispose
 * sets Balanced again, so a test that switched to High performance does not carry that plan into
 * the next test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace VR_Start.Tests
{
    /// <summary>
    /// The performance check, with the power plan and the display adapter of the Windows stand-in.
    /// </summary>
    public class PerformanceTests : IClassFixture<ApiServer>, IDisposable
    {
        private readonly ApiServer m_api;

        public PerformanceTests(ApiServer api)
        {
            m_api = api;
            // xUnit makes a new instance for each test, so this reset runs before every test, not
            // once for the class.
            Native.SetScheme(Native.Balanced);
            // The adapter name travels as an environment variable, so it has to be set before a
            // form reads the adapter.
            Native.Adapter("Stand-in Basic Display Adapter");
        }

        public void Dispose() => Native.SetScheme(Native.Balanced);

        /// <summary>
        /// The control is fetched by reflection and read on the UI thread, because WinForms
        /// controls must be touched from the thread that owns them.
        /// </summary>
        private static string Text(Ui ui, Form f, string control) => ui.Call(() => Ui.Get<Control>(f, control).Text);

        /// <summary>
        /// Counts the log lines that end in FormPowerScheme in the log beside the exe. The second
        /// test compares this count before and after two more starts, to show the window did not
        /// open again.
        /// </summary>
        private static int Opened() => File.ReadAllLines(Path.Combine(Paths.ExeDir, "VR_Start.log")).Count(l => l.EndsWith(" FormPowerScheme"));

        [Fact]
        public void The_check_reports_this_PC_and_switches_to_High_performance()
        {
            using (Dist dist = new Dist(m_api.Port))
            using (Ui ui = new Ui())
            {
                FormVRStart f = ui.Show(() => new FormVRStart());
                ui.Post(() => Ui.Invoke(f, "PerformanceCheck_ToolStripMenuItem_Click"));
                FormPowerScheme p = ui.WaitForm<FormPowerScheme>();

                // MemTotal is given in kB. Dividing by 1048576 gives GB, shown with one decimal:
                // 16318108 kB becomes 15.6, and that must appear in the MEM line.
                ulong kb = ulong.Parse(File.ReadAllLines("/proc/meminfo").First(l => l.StartsWith("MemTotal:")).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]);
                string report = Text(ui, p, "textBox_report");
                Assert.StartsWith("PC:" + Environment.MachineName + "\r\nCPU:", report);
                Assert.Contains("\r\nGPU:Stand-in Basic Display Adapter\r\n", report);
                Assert.Contains("\r\nMEM:" + (kb / 1048576.0d).ToString("F1") + " GB ( ", report);
                Assert.Equal("電源プラン：Balanced", Text(ui, p, "label_powerPlan"));
                Assert.Equal("高パフォーマンスに設定されていません", Text(ui, p, "label_highPerformance"));
                Assert.True(ui.Call(() => Ui.Get<Label>(p, "label_noGpu").Visible));

                // The click is posted rather than called, so the test thread stays free to poll
                // the label until the plan changes.
                ui.Post(() => Ui.Get<Button>(p, "button_highPerformance").PerformClick());
                Ui.Until(() => Text(ui, p, "label_powerPlan") == "電源プラン：High performance", "the new plan");
                Assert.Equal("高パフォーマンスに設定されています", Text(ui, p, "label_highPerformance"));
                Assert.True(PowerScheme.IsHighPerformanceActive());
            }
        }

        [Fact]
        public void PrepareOK_opens_the_check_only_for_a_Balanced_plan_without_GeForce_or_Radeon()
        {
            using (Dist dist = new Dist(m_api.Port))
            using (Ui ui = new Ui())
            {
                // The first start meets every condition, Balanced plan and the fixed adapter, so
                // the check must open. Closing it lets the entry go on until the app writes its
                // record.
                dist.Install("1.0.0.0");
                FormVRStart f = ui.Show(() => new FormVRStart());
                EntryTests.Enter(ui, f, EntryTests.Code, EntryTests.Email);
                FormPowerScheme p = ui.WaitForm<FormPowerScheme>();
                ui.Post(() => Ui.Get<Button>(p, "button_close").PerformClick());
                ui.WaitClosed(f);
                Ui.Until(EntryTests.AppRan, "the app stand-in's record");

                // Two later starts each break one condition, first a different adapter name and
                // then the High performance plan. The record is deleted before each start so
                // StartApp waits for a fresh one, and the count of opened windows must stay the
                // same.
                int opened = Opened();
                Native.Adapter("AMD Radeon RX 7600");
                File.Delete(EntryTests.AppRecord);
                EntryTests.StartApp(ui);
                Native.Adapter("Stand-in Basic Display Adapter");
                Native.SetScheme(PowerScheme.HIGH_PERFORMANCE);
                File.Delete(EntryTests.AppRecord);
                EntryTests.StartApp(ui);
                Assert.Equal(opened, Opened());
            }
        }

        [Fact]
        public void ReplaceAll_fills_every_token_of_the_inquiry_body_and_keeps_unknown_ones()
        {
            using (Dist dist = new Dist(m_api.Port))
            using (Ui ui = new Ui())
            {
                dist.Install("1.0.0.0");
                FormVRStart f = ui.Show(() => new FormVRStart());
                ui.Post(() => Ui.Invoke(f, "Inquiry_ToolStripMenuItem_Click"));
                FormInquiry q = ui.WaitForm<FormInquiry>();
                string body = Text(ui, q, "textBox_content");

                Process hostname = Process.Start(new ProcessStartInfo("hostname", "-I") { UseShellExecute = false, RedirectStandardOutput = true });
                // The first space-separated entry that contains a dot is taken as the address, and
                // it only has to appear within the IP line.
                string ip = hostname.StandardOutput.ReadToEnd().Split(' ').First(a => a.Contains("."));
                Assert.DoesNotContain("%%", body);
                Assert.Contains("\r\nPC:" + Environment.MachineName + "\r\n", body);
                Assert.Contains("\r\nVR_Start:" + FileVersionInfo.GetVersionInfo(typeof(Program).Assembly.Location).FileVersion + "\r\n", body);
                Assert.Contains("\r\nVirtualExhibition:1.0.0.0\r\n", body);
                Assert.Contains("\r\nPOWER_PLAN:Balanced\r\n", body);
                Assert.Contains(ip, body.Split('\n').Single(l => l.StartsWith("IP:")));
                // The unknown token is kept exactly as written, while the known adapter token is
                // replaced.
                Assert.Equal("%%NOT_A_TOKEN%% Stand-in Basic Display Adapter", Program.m_replaceString.ReplaceAll("%%NOT_A_TOKEN%% %%ADAPTER_DESCIPTION%%"));
            }
        }
    }
}
