/*
 * Tests the inquiry dialog's mail sending against a local SMTP server process. SmtpServer starts
 * that process on port 587 with a certificate folder under Paths.Home, adds the certificate to the
 * user's Mono store and reads the stored messages back as Mail objects in file-name order. Mail
 * splits each raw message into decoded headers, the first non-attachment part and the attachment
 * contents. InquiryTests opens the dialog from the main window's menu, fills and sends it, and
 * compares mail counts before and after, since the SMTP fixture is shared across the class.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace VR_Start.Tests
{
    /// <summary>
    /// The SMTP stand-in on port 587. Every instance uses one certificate, trusted by Mono for this
    /// HOME (Mono reads its certificate store once a process).
    /// </summary>
    public sealed class SmtpServer : IDisposable
    {
        /// <summary>
        /// Its WorkDir holds a "mail" folder with one file per received message.
        /// </summary>
        internal readonly StandIn Server;

        /// <summary>
        /// The parameterless form is the class fixture; the refused-password test passes a
        /// different password to get a server that rejects the installed settings.
        /// </summary>
        public SmtpServer() : this("YOUR_SMTP_PASSWORD")
        {
        }

        internal SmtpServer(string password)
        {
            string cert = Path.Combine(Paths.Home, "smtp-cert");
            Server = new StandIn("smtp_server.py", 587, "--cert", cert, "--password", password);
            // Waits for cert-sync to finish so the certificate is already in the user store when
            // the first TLS connection is made.
            Process.Start(new ProcessStartInfo("cert-sync", "--quiet --user \"" + Path.Combine(cert, "cert.pem") + "\"") { UseShellExecute = false }).WaitForExit();
        }

        internal Mail[] Mails()
        {
            string dir = Path.Combine(Server.WorkDir, "mail");
            // Sorted by file name; tests skip the mails counted before they act, so the order must
            // stay the same between calls.
            return Directory.GetFiles(dir).OrderBy(f => f).Select(f => new Mail(File.ReadAllText(f))).ToArray();
        }

        public void Dispose() => Server.Dispose();
    }

    /// <summary>
    /// Just enough MIME to read what the stand-in stored: headers, encoded words, the text and the
    /// attachments' contents (Mono's SmtpClient leaves out their names once FormInquiry replaces
    /// their content type).
    /// </summary>
    sealed class Mail
    {
        public readonly Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public readonly string Body = "";
        public readonly List<string> Attachments = new List<string>();

        public Mail(string raw)
        {
            // Line ends are normalised, then the text is split once at the first blank line into
            // the header block and everything after it.
            string[] split = raw.Replace("\r\n", "\n").Split(new[] { "\n\n" }, 2, StringSplitOptions.None);
            // Folded lines, a newline followed by a space or tab, are joined first so a long
            // encoded header matches as one value; a repeated header keeps its last value.
            foreach (Match m in Regex.Matches(split[0].Replace("\n ", " ").Replace("\n\t", " "), "^([^:\n]+): (.*)$", RegexOptions.Multiline))
            {
                Headers[m.Groups[1].Value] = Decode(m.Groups[2].Value);
            }
            // Content-Type must be present, or the dictionary indexer throws; for boundary="abc"
            // the group is abc.
            Match boundary = Regex.Match(Headers["Content-Type"], "boundary=\"?([^\";]+)\"?");
            // Without a boundary the whole message is one part, so its own header block decides
            // the encoding.
            string[] parts = boundary.Success ? split[1].Split(new[] { "--" + boundary.Groups[1].Value }, StringSplitOptions.None) : new[] { raw.Replace("\r\n", "\n") };
            // Each part is trimmed of newlines and split at its first blank line; parts without
            // one, such as the "--" left after the closing boundary, are dropped.
            foreach (string[] hb in parts.Select(p => p.Trim('\n').Split(new[] { "\n\n" }, 2, StringSplitOptions.None)).Where(hb => hb.Length == 2))
            {
                string text = hb[1];
                // Base64 lines are joined before decoding, and the bytes are read as UTF-8.
                if (Regex.IsMatch(hb[0], "Content-Transfer-Encoding: base64", RegexOptions.IgnoreCase))
                {
                    text = Encoding.UTF8.GetString(Convert.FromBase64String(text.Replace("\n", "")));
                }
                else if (Regex.IsMatch(hb[0], "Content-Transfer-Encoding: quoted-printable", RegexOptions.IgnoreCase))
                {
                    // Soft line breaks, an "=" at a line's end, go first, then the =XX escapes are
                    // decoded.
                    text = QuotedPrintable(text.Replace("=\n", ""));
                }
                // Attachments keep their order; only the first other part becomes Body and later
                // ones are ignored.
                if (Regex.IsMatch(hb[0], "Content-Disposition: attachment", RegexOptions.IgnoreCase))
                {
                    Attachments.Add(text);
                }
                else if (Body == "")
                {
                    Body = text;
                }
            }
        }

        /// <summary>
        /// Collects bytes so a character spread over several escapes decodes whole; e.g. "a=3Db"
        /// gives the bytes of a, 0x3D and b, which read as "a=b".
        /// </summary>
        private static string QuotedPrintable(string s)
        {
            List<byte> bytes = new List<byte>();
            for (int i = 0; i < s.Length; i++)
            {
                // Only when two characters follow the "="; a trailing "=" or "=X" is copied as
                // text.
                if (s[i] == '=' && i + 2 < s.Length)
                {
                    bytes.Add(Convert.ToByte(s.Substring(i + 1, 2), 16));
                    i += 2;
                }
                else
                {
                    // Other characters are encoded to UTF-8 so they join the escaped bytes in one
                    // sequence.
                    bytes.AddRange(Encoding.UTF8.GetBytes(s[i].ToString()));
                }
            }
            return Encoding.UTF8.GetString(bytes.ToArray());
        }

        /// <summary>
        /// Replaces each encoded word, =?charset?B or Q?text?=, with its text, eating the
        /// whitespace after it so adjacent words join without a space; B text is decoded in the
        /// named charset, and Q text has "_" turned into a space first.
        /// </summary>
        private static string Decode(string value)
        {
            return Regex.Replace(value, @"=\?([^?]+)\?([BbQq])\?([^?]*)\?=\s*", m =>
            {
                Encoding e = Encoding.GetEncoding(m.Groups[1].Value);
                return m.Groups[2].Value.ToUpper() == "B" ? e.GetString(Convert.FromBase64String(m.Groups[3].Value)) : QuotedPrintable(m.Groups[3].Value.Replace('_', ' '));
            });
        }
    }

    /// <summary>
    /// FormInquiry as the お問合せ menu opens it, sending through the SMTP stand-in.
    /// </summary>
    public class InquiryTests : IClassFixture<ApiServer>, IClassFixture<SmtpServer>
    {
        /// <summary>
        /// Both fixtures live for the whole class, so each test counts stored mails before it acts.
        /// </summary>
        private readonly ApiServer m_api;
        private readonly SmtpServer m_smtp;

        public InquiryTests(ApiServer api, SmtpServer smtp)
        {
            m_api = api;
            m_smtp = smtp;
        }

        /// <summary>
        /// user.json and the parameter file are written first because, with version.json, they are
        /// the dialog's default attachments the first test checks.
        /// </summary>
        internal static FormInquiry Open(Ui ui, Dist dist)
        {
            dist.Install("1.0.0.0");
            dist.WriteJson("user.json", new { invitecode = EntryTests.Code, email = EntryTests.Email });
            dist.WriteJson("FPSControllerParameter.json", new { rotateSpeed_mouse = 20 });
            FormVRStart f = ui.Show(() => new FormVRStart());
            // Posted so the test thread can go on to WaitForm while the handler shows the dialog.
            ui.Post(() => Ui.Invoke(f, "Inquiry_ToolStripMenuItem_Click"));
            return ui.WaitForm<FormInquiry>();
        }

        internal static void Fill(Ui ui, FormInquiry q, string name, string from, string cc)
        {
            // A click before the last message box's handler has returned finds Send disabled.
            Ui.Until(() => ui.Call(() => Ui.Get<Button>(q, "button_send").Enabled), "Send to be usable");
            // Called, not posted, so the text is in place before the click is queued.
            ui.Call(() =>
            {
                Ui.Get<TextBox>(q, "textBox_name").Text = name;
                Ui.Get<TextBox>(q, "textBox_from").Text = from;
                Ui.Get<TextBox>(q, "textBox_cc").Text = cc;
            });
            // Posted because sending ends in a message box that the caller reads with ui.Message.
            ui.Post(() => Ui.Get<Button>(q, "button_send").PerformClick());
        }

        private static string[] Items(Ui ui, FormInquiry q) => ui.Call(() => Ui.Get<ListView>(q, "listView_attachment").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());

        [Fact]
        public void Send_mails_the_inquiry_to_support_and_the_receipt_to_the_user()
        {
            using (Dist dist = new Dist(m_api.Port))
            using (Ui ui = new Ui())
            {
                // Mails from earlier tests on the shared server are dropped later with
                // Skip(before).
                int before = m_smtp.Mails().Length;
                FormInquiry q = Open(ui, dist);
                // The third subject carries the installed version.
                Assert.Equal(new[] { "操作方法について", "不具合の報告", "その他 (VirtualExhibition 1.0.0.0)" },
                    ui.Call(() => Ui.Get<ComboBox>(q, "comboBox_subject").Items.Cast<string>().ToArray()));
                Assert.Equal(new[] { "FPSControllerParameter.json", "user.json", "version.json" }, Items(ui, q));

                // One more by drop, then the first one taken out again by the Delete key.
                string extra = Path.Combine(Paths.NewTemp(), "screen.log");
                // 12000 bytes, so the attachment total in the label is known exactly.
                File.WriteAllText(extra, new string('x', 12000));
                ListView list = ui.Call(() => Ui.Get<ListView>(q, "listView_attachment"));
                // The same path dropped twice is added once: three defaults plus one give four
                // items.
                ui.Call(() => Ui.Invoke(q, "listView_attachment_DragDrop", list, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { extra, extra }), 0, 0, 0, DragDropEffects.All, DragDropEffects.All)));
                Assert.Equal(4, Items(ui, q).Length);
                long size = new[] { dist.File_("FPSControllerParameter.json"), dist.File_("user.json"), dist.File_("version.json") }.Sum(p => new FileInfo(p).Length) + 12000;
                // The label shows the count and the total bytes over 1024 to one decimal, e.g.
                // 12000 bytes alone would read 11.7 KB.
                Assert.Equal("4個 " + (size / 1024.0).ToString("F1") + " KB", ui.Call(() => Ui.Get<Label>(q, "label_attachment_info").Text));
                ui.Call(() =>
                {
                    // Delete removes the selected first item, the parameter file, and leaves the
                    // rest in order.
                    list.Items[0].Selected = true;
                    Ui.Invoke(q, "listView_attachment_KeyDown", list, new KeyEventArgs(Keys.Delete));
                });
                Assert.Equal(new[] { "user.json", "version.json", "screen.log" }, Items(ui, q));

                Fill(ui, q, "山田 太郎", "taro@example.com", "hanako@example.com");
                Assert.Equal("Email Success\n\nto support@vendor.example\n\n  taro@example.com,hanako@example.com", ui.Message());
                ui.WaitClosed(q);

                // Each send stores two mails, the inquiry first and the receipt second.
                Mail[] mails = m_smtp.Mails().Skip(before).ToArray();
                Assert.Equal(2, mails.Length);
                Mail inquiry = mails[0], receipt = mails[1];
                // The X-Stub headers carry the SMTP envelope as the server saw it: the inquiry
                // goes to support only, from the user's address, and the CC address is placed in
                // Reply-To instead of a Cc header.
                Assert.Equal("<support@vendor.example>", inquiry.Headers["X-Stub-Rcpt-To"]);
                Assert.Equal("<taro@example.com>", inquiry.Headers["X-Stub-Mail-From"]);
                Assert.Contains("山田 太郎", inquiry.Headers["From"]);
                Assert.Contains("taro@example.com", inquiry.Headers["Reply-To"]);
                Assert.Contains("hanako@example.com", inquiry.Headers["Reply-To"]);
                Assert.False(inquiry.Headers.ContainsKey("Cc"));
                Assert.StartsWith("ご質問の内容、トラブルの場合は症状を記入して下さい。", inquiry.Body);

                // The receipt goes from support to the user and the CC address, with a Cc header
                // this time.
                Assert.Equal("<support@vendor.example>", receipt.Headers["X-Stub-Mail-From"]);
                Assert.Equal("<taro@example.com>, <hanako@example.com>", receipt.Headers["X-Stub-Rcpt-To"]);
                Assert.Contains("hanako@example.com", receipt.Headers["Cc"]);
                Assert.StartsWith("お問合せを以下の内容で受け付けました。\n", receipt.Body);
                Assert.Contains("ご質問の内容、トラブルの場合は症状を記入して下さい。", receipt.Body);
                // Both mails carry the same three attachments in list order, compared by content
                // because their names are not kept.
                string[] attached = new[] { dist.File_("user.json"), dist.File_("version.json"), extra }.Select(File.ReadAllText).ToArray();
                foreach (Mail m in mails)
                {
                    Assert.Equal("操作方法について", m.Headers["Subject"]);
                    Assert.Equal(attached, m.Attachments);
                }
            }
        }

        [Fact]
        public void The_input_checks_show_their_messages_and_send_nothing()
        {
            using (Dist dist = new Dist(m_api.Port))
            using (Ui ui = new Ui())
            {
                int before = m_smtp.Mails().Length;
                FormInquiry q = Open(ui, dist);
                // A name of blanks only counts as missing.
                Fill(ui, q, " ", "taro@example.com", "");
                Assert.Equal("Name を入力して下さい", ui.Message());
                Fill(ui, q, "Taro", "", "");
                Assert.Equal("From にE-Mailを入力して下さい", ui.Message());
                Fill(ui, q, "Taro", "taro at example.com", "");
                Assert.StartsWith("From が不正です\n\n", ui.Message());
                // Each CC entry is checked on its own and the bad one is named in the message.
                Fill(ui, q, "Taro", "taro@example.com", "hanako@example.com,not an address");
                Assert.StartsWith("CC が不正です\n\nnot an address\n\n", ui.Message());
                // The dialog stays open and the server stored nothing new.
                Assert.True(ui.IsOpen<FormInquiry>());
                Assert.Equal(before, m_smtp.Mails().Length);
            }
        }
    }

    public class InquiryRefusedTests : IClassFixture<ApiServer>
    {
        private readonly ApiServer m_api;

        public InquiryRefusedTests(ApiServer api)
        {
            m_api = api;
        }

        [Fact]
        public void A_refused_password_shows_msg18_and_keeps_the_dialog_open_and_the_ini_password_is_sent()
        {
            // This server expects another password than the installed settings, so the first send
            // is refused.
            using (SmtpServer smtp = new SmtpServer("another password"))
            using (Dist dist = new Dist(m_api.Port))
            using (Ui ui = new Ui())
            {
                FormInquiry q = InquiryTests.Open(ui, dist);
                InquiryTests.Fill(ui, q, "Taro", "taro@example.com", "");
                Assert.StartsWith("送信に失敗しました\n\n", ui.Message());
                // After the failure Send becomes usable again and the dialog stays open.
                Ui.Until(() => ui.Call(() => Ui.Get<Button>(q, "button_send").Enabled), "Send to be usable again");
                Assert.True(ui.IsOpen<FormInquiry>());
                Assert.Empty(smtp.Mails());

                // Rewrites the ini with the matching password; the next send succeeds, so the
                // password is read from the ini at send time.
                Dist.WriteIni("server=http://127.0.0.1:" + m_api.Port, "smtp_host=localhost", "smtp_user=support", "smtp_password=another password");
                InquiryTests.Fill(ui, q, "Taro", "taro@example.com", "");
                Assert.StartsWith("Email Success", ui.Message());
                // Both the inquiry and the receipt arrived.
                Assert.Equal(2, smtp.Mails().Length);
            }
        }
    }
}
