/*
 * Gathers a support inquiry in a Windows Forms dialog and sends it by SMTP, first to the support
 * address and then as a confirmation copy to the sender. The constructor fills the body from a
 * template run through the shared ReplaceAll, loads subjects from the remote category text and
 * attaches three settings files if they exist. The attachment list view holds the state the other
 * methods share: each item's ToolTipText is a full path that AddAttachment deduplicates,
 * SetAttachmentInfo totals, checkSetting test-opens and SendMail attaches. The send button calls
 * checkSetting and then SendMail twice in order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VR_Start
{
    public class FormInquiry : Form
    {
        /// <summary>
        /// Points the list view at the shell's system image lists (small and large) so that the
        /// shell icon indexes stored by AddAttachment show the right icons. It then fills the body
        /// text and subjects and adds the default attachments. SetAttachmentInfo runs once on the
        /// empty list and again after the defaults, so the label always matches what was found.
        /// </summary>
        public FormInquiry(VE_VERSION vRemote)
        {
            InitializeComponent();
            var shfi = new SHFILEINFO();
            var hSmall = SHGFI.SHGetFileInfo("", 0, out shfi, (uint)Marshal.SizeOf(shfi), SHGFI.SHGFI_SYSICONINDEX | SHGFI.SHGFI_SMALLICON);
            var hLarge = SHGFI.SHGetFileInfo("", 0, out shfi, (uint)Marshal.SizeOf(shfi), SHGFI.SHGFI_SYSICONINDEX | SHGFI.SHGFI_LARGEICON);
            SHGFI.SendMessage(listView_attachment.Handle, SHGFI.LVM_SETIMAGELIST, new IntPtr(SHGFI.LVSIL_SMALL), hSmall);
            SHGFI.SendMessage(listView_attachment.Handle, SHGFI.LVM_SETIMAGELIST, new IntPtr(SHGFI.LVSIL_NORMAL), hLarge);

            string strContent = "";
            strContent += "ご質問の内容、トラブルの場合は症状を記入して下さい。\r\n\r\n\r\n";
            strContent += "お名前\u3000\u3000\u3000\u3000\u3000\u3000：\r\n";
            strContent += "所属（会社名）：\r\n";
            strContent += "E-Mail\u3000\u3000\u3000\u3000\u3000  ：\r\n";
            strContent += "------------------------------------------------------\r\n";
            strContent += "PC:%%PC_NAME%%\r\n";
            strContent += "CPU:%%CPU_NAME%%\r\n";
            strContent += "GPU:%%ADAPTER_DESCIPTION%%\r\n";
            strContent += "OS:%%OS_CAPTION%% ( %%OS_VERSION%% )\r\n";
            strContent += "MEM:%%MAIN_MEMORY_GB%% GB ( %%USABLE_MEMORY_GB%% GB )\r\n";
            strContent += "VR_Start:%%VS_VERSION%%\r\n";
            strContent += "VirtualExhibition:%%VE_VERSION%%\r\n";
            strContent += "POWER_PLAN:%%POWER_PLAN%%\r\n";
            strContent += "IP:%%IP_ADDRESS%%\r\n";
            strContent += "------------------------------------------------------\r\n";

            // Builds the body template with %%NAME%% tokens and passes it through ReplaceAll
            // before display, so the user sees and can edit the final text that will be mailed.
            var rs = Program.m_replaceString;
            textBox_content.Text = rs.ReplaceAll(strContent);

            listView_attachment.HeaderStyle = ColumnHeaderStyle.None;
            SetAttachmentInfo();
            // The null-conditional read means a null vRemote leaves the subject list empty; the
            // category text is split on CRLF with empty lines dropped, one subject per line.
            string strCategory = vRemote?.Category;
            if (strCategory != null)
            {
                strCategory = rs.ReplaceAll(vRemote.Category);
                string[] strSubject = strCategory.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                comboBox_subject.Items.AddRange(strSubject);
            }
            // The combo is a DropDownList, so without this selection the subject would stay empty
            // until the user picks one.
            if (comboBox_subject.Items.Count > 0)
            {
                comboBox_subject.SelectedIndex = 0;
            }
            // AddAttachment skips paths that do not exist, so missing settings files are left out
            // without an error.
            AddAttachment(System.IO.Path.Combine(Program.m_targetPath, "Exhibition", "FPSControllerParameter.json"));
            AddAttachment(System.IO.Path.Combine(Program.m_targetPath, "Exhibition", "user.json"));
            AddAttachment(System.IO.Path.Combine(Program.m_targetPath, "Exhibition", "version.json"));
            SetAttachmentInfo();
        }
        /// <summary>
        /// Accepts every drag so the drop handler always runs; a drop that is not files is reported
        /// there.
        /// </summary>
        private void listView_attachment_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }


        /// <summary>
        /// Formats a byte count with one decimal, moving to the next unit at each threshold. For
        /// example, 9998 gives "9998 B", 9999 gives 9999/1024 = 9.76, shown as "9.8 KB", and 102300
        /// gives 99.902 KB, which is not below 99.9, so it becomes "0.1 MB". Sizes of 99.9 MB or
        /// more always use GB.
        /// </summary>
        private static string GetSizeString(long size)
        {
            string sizeString;
            if (size < 9999)
            {
                sizeString = size.ToString() + " B";
            }
            else
            {
                double kb = size / 1024.0d;
                if (kb < 99.9)
                {
                    sizeString = kb.ToString("F1") + " KB";
                }
                else
                {
                    double mb = size / 1048576.0d;
                    if (mb < 99.9)
                    {
                        sizeString = mb.ToString("F1") + " MB";
                    }
                    else
                    {
                        double gb = size / 1073741824.0d;
                        sizeString = gb.ToString("F1") + " GB";
                    }
                }
            }
            return sizeString;
        }

        /// <summary>
        /// Adds an existing file once, matching full paths case-insensitively against each item's
        /// ToolTipText. The full path lives in ToolTipText because the later size, check and send
        /// steps read it from there. Callers must call SetAttachmentInfo afterwards to refresh the
        /// totals.
        /// </summary>
        private void AddAttachment(string item)
        {
            if (System.IO.File.Exists(item))
            {
                bool exist = false;
                foreach (ListViewItem now_item in listView_attachment.Items)
                {
                    if (now_item.ToolTipText.ToLower() == item.ToLower())
                    {
                        exist = true;
                    }
                }
                if (!exist)
                {
                    ListViewItem li = new ListViewItem(System.IO.Path.GetFileName(item));
                    li.ToolTipText = item;
                    System.IO.FileInfo fi = new System.IO.FileInfo(item);
                    li.SubItems.Add(GetSizeString(fi.Length));
                    var shfi = new SHFILEINFO();
                    // Uses SYSICONINDEX so iIcon is an index into the system image list attached
                    // to the list view in the constructor, not a separate icon handle.
                    SHGFI.SHGetFileInfo(item, 0, out shfi, (uint)Marshal.SizeOf(shfi), SHGFI.SHGFI_SYSICONINDEX | SHGFI.SHGFI_LARGEICON);
                    li.ImageIndex = shfi.iIcon;
                    listView_attachment.Items.Add(li);
                }
            }
        }
        /// <summary>
        /// Totals the sizes by reading each file again. A file removed after it was added counts
        /// nothing, so it can still be taken out of the list.
        /// </summary>
        private void SetAttachmentInfo()
        {
            // The label shows the item count, then the total; for example, two files of 500 and
            // 12000 bytes give 12500, shown as "2個 12.2 KB".
            long file_count = listView_attachment.Items.Count;
            long file_size = 0L;
            foreach (ListViewItem li in listView_attachment.Items)
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(li.ToolTipText);
                file_size += fi.Exists ? fi.Length : 0L;
            }
            label_attachment_info.Text = file_count.ToString() + "個 " + GetSizeString(file_size);

            // A column width of -1 makes WinForms size each column to its longest entry, so names
            // and sizes are not cut off.
            foreach (ColumnHeader item in listView_attachment.Columns)
            {
                item.Width = -1;
            }
        }
        private void listView_attachment_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // If the dropped data is not a file list, GetData returns null, and the exception
                // from the loop lands in the catch below and is shown to the user.
                string[] items = (string[])e.Data.GetData(DataFormats.FileDrop);
                foreach (string item in items)
                {
                    AddAttachment(item);
                }
                SetAttachmentInfo();

            }
            catch (Exception ex)
            {
                string message = "ファイルをドロップしてして下さい";
                message += "\n\n" + ex.Message;
                MessageBox.Show(this, message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Passes null sender and args because the delete handler uses neither.
        /// </summary>
        private void listView_attachment_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
            {
                button_attachment_delete_Click(null, null);
            }
        }

        private void button_attachment_add_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofdlg = new OpenFileDialog();
            ofdlg.FileName = "";
            ofdlg.InitialDirectory = "";
            ofdlg.Filter = "すべてのファイル(*.*)|*.*";
            ofdlg.FilterIndex = 0;
            ofdlg.Title = "添付するファイルを選択してください";
            ofdlg.RestoreDirectory = true;
            ofdlg.CheckFileExists = true;
            ofdlg.CheckPathExists = true;

            if (ofdlg.ShowDialog() == DialogResult.OK)
            {
                AddAttachment(ofdlg.FileName);
                SetAttachmentInfo();
            }
        }

        private void button_attachment_delete_Click(object sender, EventArgs e)
        {
            // Walks backwards so that RemoveAt does not shift the indexes still to be visited;
            // with items 1 and 2 selected, removing 2 first leaves 1 in place.
            for (int i = listView_attachment.Items.Count - 1; i >= 0; i--)
            {
                if (listView_attachment.Items[i].Selected)
                {
                    listView_attachment.Items.RemoveAt(i);
                }
            }
            SetAttachmentInfo();
        }
        /// <summary>
        /// Checks the form before sending and returns false after showing the first problem found.
        /// The name, From and CC fields are trimmed and written back, so SendMail reads the trimmed
        /// values.
        /// </summary>
        private bool checkSetting()
        {
            textBox_name.Text = textBox_name.Text.Trim();
            textBox_from.Text = textBox_from.Text.Trim();
            textBox_cc.Text = textBox_cc.Text.Trim();

            if (textBox_name.Text == "")
            {
                string strErr = string.Format(Program.GetVRStartIni("msg15", "{0} を入力して下さい"), label_name.Text);
                MessageBox.Show(this, strErr, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (textBox_from.Text == "")
            {
                string strErr = string.Format(Program.GetVRStartIni("msg16", "{0} にE-Mailを入力して下さい"), label_from.Text);
                MessageBox.Show(this, strErr, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            try
            {
                // The MailAddress constructor throws on a malformed address, which is used here
                // only as a format check.
                System.Net.Mail.MailAddress address = new System.Net.Mail.MailAddress(textBox_from.Text);
            }
            catch (Exception ex)
            {
                string strErr = string.Format(Program.GetVRStartIni("msg17", "{0} が不正です"), label_from.Text);
                strErr += "\n\n" + ex.Message;
                MessageBox.Show(this, strErr, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (textBox_cc.Text != "")
            {
                string strBuffer = "";
                try
                {
                    // CC is comma-separated; each part must parse on its own. strBuffer holds the
                    // current part so the error can show which one failed.
                    string[] strAddress = textBox_cc.Text.Split(new char[] { ',' });
                    foreach (var item in strAddress)
                    {
                        strBuffer = item;
                        System.Net.Mail.MailAddress address = new System.Net.Mail.MailAddress(strBuffer);
                    }
                }
                catch (Exception ex)
                {
                    string strErr = string.Format(Program.GetVRStartIni("msg17", "{0} が不正です"), label_cc.Text);
                    strErr += "\n\n" + strBuffer;
                    strErr += "\n\n" + ex.Message;
                    MessageBox.Show(this, strErr, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            // Opens each attachment exactly as SendMail will, so a file that was deleted or cannot
            // be read is reported here rather than as a send failure. Each test Attachment is
            // disposed in finally, which releases the file again.
            foreach (ListViewItem now_item in listView_attachment.Items)
            {
                string strBuffer = "";
                Attachment att = null;
                try
                {
                    strBuffer = now_item.Text;
                    att = new Attachment(now_item.ToolTipText);
                    var mt = System.Web.MimeMapping.GetMimeMapping(now_item.ToolTipText);
                    att.ContentType = new ContentType(mt);
                }
                catch (Exception ex)
                {
                    string strErr = string.Format(Program.GetVRStartIni("msg17", "{0} が不正です"), label_attachment.Text);
                    strErr += "\n\n" + strBuffer;
                    strErr += "\n\n" + ex.Message;
                    MessageBox.Show(this, strErr, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                finally
                {
                    if (att != null)
                    {
                        att.Dispose();
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Sends one message and returns an empty string on success or the exception message on
        /// failure. With sendToUser false, it sends from the user to the support address and sets
        /// Reply-To to the user plus each CC. With true, it sends from the support address to the
        /// user, with CC copied and a receipt note placed before the body. The finally block
        /// disposes the message along with its attachments.
        /// </summary>
        private string SendMail(bool sendToUser)
        {
            // メールを送信する。
            string strMessage = "";
            var mail = new MailMessage();
            try
            {
                // 送信先メールアドレスを設定
                if (sendToUser)
                {
                    mail.From = new System.Net.Mail.MailAddress(richTextBox_to.Text);
                    mail.To.Add(new System.Net.Mail.MailAddress(textBox_from.Text));

                    if (textBox_cc.Text != "")
                    {
                        string[] strCC = textBox_cc.Text.Split(new char[] { ',' });
                        for (int i = 0; i < strCC.Length; i++)
                        {
                            mail.CC.Add(new System.Net.Mail.MailAddress(strCC[i]));
                        }
                    }
                    string strBody = "お問合せを以下の内容で受け付けました。\n";
                    strBody += "平日受付10: 00 - 18:00 24時間\n";
                    strBody += "within 24 hours,Weekday10: 00 - 18:00(JPN)\n";
                    strBody += "If you do not receive a reply, please send this email.\n";
                    strBody += "support@vendor.example\n";
                    strBody += "------------------------------------------------------------------------\n";

                    mail.Body = strBody + textBox_content.Text;
                }
                else
                {
                    mail.From = new System.Net.Mail.MailAddress(textBox_from.Text, textBox_name.Text);
                    mail.To.Add(new System.Net.Mail.MailAddress(richTextBox_to.Text));
                    mail.ReplyToList.Add(new System.Net.Mail.MailAddress(textBox_from.Text, textBox_name.Text));
                    if (textBox_cc.Text != "")
                    {
                        string[] strCC = textBox_cc.Text.Split(new char[] { ',' });
                        for (int i = 0; i < strCC.Length; i++)
                        {
                            mail.ReplyToList.Add(new System.Net.Mail.MailAddress(strCC[i]));
                        }
                    }
                    mail.Body = textBox_content.Text;
                }
                mail.Subject = comboBox_subject.Text;
                //添付ファイルを取得・送信パラメータへ設定
                foreach (ListViewItem li in listView_attachment.Items)
                {
                    Attachment att = new Attachment(li.ToolTipText);
                    var mt = System.Web.MimeMapping.GetMimeMapping(li.ToolTipText);
                    att.ContentType = new System.Net.Mime.ContentType(mt);

                    mail.Attachments.Add(att);
                }

                // The host and credentials come from the ini file on each call. The client uses
                // port 587 with SSL, which is the submission port with STARTTLS.
                using (SmtpClient client = new SmtpClient())
                {
                    // These SMTP settings serve both messages; the account is read from VR_Start.ini.
                    client.Host = Program.GetVRStartIni("smtp_host", "mail.vendor.example"); // 送信先SMTPサーバー名
                    client.Credentials = new NetworkCredential(Program.GetVRStartIni("smtp_user", ""), Program.GetVRStartIni("smtp_password", "")); // 認証付き
                    client.Port = 587;
                    client.EnableSsl = true;
                    client.Send(mail); // メール送信
                }
            }
            catch (Exception ex)
            {
                strMessage = ex.Message;
            }
            finally
            {
                mail.Dispose();
            }
            return strMessage;
        }

        /// <summary>
        /// The Enabled check and disabling the button stop a second click from starting another
        /// send while this one runs. The confirmation copy is sent only when the support message
        /// succeeded. If the copy fails, the support message has already gone and the error is
        /// still shown, and the button is re-enabled so that a retry sends both again.
        /// </summary>
        private void button_send_Click(object sender, EventArgs e)
        {
            if (!button_send.Enabled)
            {
                return;
            }
            button_send.Enabled = false;

            if (checkSetting())
            {

                string strResult = SendMail(false);
                if (strResult == "")
                {
                    strResult = SendMail(true);
                }
                if (strResult == "")
                {
                    // Hides the form before the success box; the box still uses this form as its
                    // owner, and Close follows once it is dismissed.
                    Hide();

                    string strSucc = "Email Success\n\n";
                    strSucc += "to " + richTextBox_to.Text + "\n\n";
                    strSucc += "  " + textBox_from.Text + "," + textBox_cc.Text;
                    MessageBox.Show(this, strSucc, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // ダイアログを閉じる
                    Close();
                    return;
                }
                else
                {
                    string strErr = Program.GetVRStartIni("msg18", "送信に失敗しました") + "\n\n" + strResult;
                    MessageBox.Show(this, strErr, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            button_send.Enabled = true;
        }

        /// <summary>
        /// Disposes the designer components container, which owns imageList1, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires the click, drag and key handlers above. The
        /// list view's AllowDrop, Details view, item tooltips and two columns (name and size) are
        /// what AddAttachment and the drop handler depend on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInquiry));
            this.label_subject = new System.Windows.Forms.Label();
            this.textBox_content = new System.Windows.Forms.TextBox();
            this.button_send = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label_content = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.richTextBox_to = new System.Windows.Forms.RichTextBox();
            this.textBox_cc = new System.Windows.Forms.TextBox();
            this.textBox_from = new VR_Start.TextBoxEx();
            this.textBox_name = new VR_Start.TextBoxEx();
            this.label_to = new System.Windows.Forms.Label();
            this.label_cc = new System.Windows.Forms.Label();
            this.label_from = new System.Windows.Forms.Label();
            this.label_name = new System.Windows.Forms.Label();
            this.button_attachment_delete = new System.Windows.Forms.Button();
            this.button_attachment_add = new System.Windows.Forms.Button();
            this.label_attachment_info = new System.Windows.Forms.Label();
            this.listView_attachment = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.label_attachment = new System.Windows.Forms.Label();
            this.comboBox_subject = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_subject
            // 
            this.label_subject.Location = new System.Drawing.Point(12, 141);
            this.label_subject.Name = "label_subject";
            this.label_subject.Size = new System.Drawing.Size(60, 20);
            this.label_subject.TabIndex = 6;
            this.label_subject.Text = "Subject";
            this.label_subject.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBox_content
            // 
            this.textBox_content.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_content.Location = new System.Drawing.Point(78, 168);
            this.textBox_content.Multiline = true;
            this.textBox_content.Name = "textBox_content";
            this.textBox_content.Size = new System.Drawing.Size(643, 293);
            this.textBox_content.TabIndex = 2;
            // 
            // button_send
            // 
            this.button_send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_send.Location = new System.Drawing.Point(601, 477);
            this.button_send.Name = "button_send";
            this.button_send.Size = new System.Drawing.Size(120, 42);
            this.button_send.TabIndex = 3;
            this.button_send.Text = "Send";
            this.button_send.UseVisualStyleBackColor = true;
            this.button_send.Click += new System.EventHandler(this.button_send_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // label_content
            // 
            this.label_content.Location = new System.Drawing.Point(12, 171);
            this.label_content.Name = "label_content";
            this.label_content.Size = new System.Drawing.Size(60, 20);
            this.label_content.TabIndex = 24;
            this.label_content.Text = "Content";
            this.label_content.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.richTextBox_to);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_cc);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_from);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_name);
            this.splitContainer1.Panel1.Controls.Add(this.label_to);
            this.splitContainer1.Panel1.Controls.Add(this.label_cc);
            this.splitContainer1.Panel1.Controls.Add(this.label_from);
            this.splitContainer1.Panel1.Controls.Add(this.label_name);
            this.splitContainer1.Panel1MinSize = 270;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.button_attachment_delete);
            this.splitContainer1.Panel2.Controls.Add(this.button_attachment_add);
            this.splitContainer1.Panel2.Controls.Add(this.label_attachment_info);
            this.splitContainer1.Panel2.Controls.Add(this.listView_attachment);
            this.splitContainer1.Panel2.Controls.Add(this.label_attachment);
            this.splitContainer1.Panel2MinSize = 270;
            this.splitContainer1.Size = new System.Drawing.Size(740, 135);
            this.splitContainer1.SplitterDistance = 395;
            this.splitContainer1.TabIndex = 0;
            // 
            // richTextBox_to
            // 
            this.richTextBox_to.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox_to.Location = new System.Drawing.Point(78, 18);
            this.richTextBox_to.Multiline = false;
            this.richTextBox_to.Name = "richTextBox_to";
            this.richTextBox_to.ReadOnly = true;
            this.richTextBox_to.Size = new System.Drawing.Size(192, 24);
            this.richTextBox_to.TabIndex = 30;
            this.richTextBox_to.TabStop = false;
            this.richTextBox_to.Text = "support@vendor.example";
            // 
            // textBox_cc
            // 
            this.textBox_cc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_cc.Location = new System.Drawing.Point(78, 108);
            this.textBox_cc.Name = "textBox_cc";
            this.textBox_cc.Size = new System.Drawing.Size(316, 24);
            this.textBox_cc.TabIndex = 2;
            // 
            // textBox_from
            // 
            this.textBox_from.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_from.Location = new System.Drawing.Point(78, 77);
            this.textBox_from.Name = "textBox_from";
            this.textBox_from.Size = new System.Drawing.Size(316, 24);
            this.textBox_from.TabIndex = 1;
            this.textBox_from.WatermarkText = "Email@Address.com";
            // 
            // textBox_name
            // 
            this.textBox_name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_name.Location = new System.Drawing.Point(78, 46);
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(316, 24);
            this.textBox_name.TabIndex = 0;
            this.textBox_name.WatermarkText = "Your Name";
            // 
            // label_to
            // 
            this.label_to.Location = new System.Drawing.Point(12, 18);
            this.label_to.Name = "label_to";
            this.label_to.Size = new System.Drawing.Size(60, 20);
            this.label_to.TabIndex = 29;
            this.label_to.Text = "To";
            this.label_to.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_cc
            // 
            this.label_cc.Location = new System.Drawing.Point(12, 111);
            this.label_cc.Name = "label_cc";
            this.label_cc.Size = new System.Drawing.Size(60, 20);
            this.label_cc.TabIndex = 28;
            this.label_cc.Text = "CC";
            this.label_cc.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_from
            // 
            this.label_from.Location = new System.Drawing.Point(12, 80);
            this.label_from.Name = "label_from";
            this.label_from.Size = new System.Drawing.Size(60, 20);
            this.label_from.TabIndex = 27;
            this.label_from.Text = "From";
            this.label_from.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_name
            // 
            this.label_name.Location = new System.Drawing.Point(12, 49);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(60, 20);
            this.label_name.TabIndex = 25;
            this.label_name.Text = "Name";
            this.label_name.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // button_attachment_delete
            // 
            this.button_attachment_delete.Location = new System.Drawing.Point(126, 16);
            this.button_attachment_delete.Name = "button_attachment_delete";
            this.button_attachment_delete.Size = new System.Drawing.Size(28, 28);
            this.button_attachment_delete.TabIndex = 4;
            this.button_attachment_delete.Text = "-";
            this.button_attachment_delete.UseVisualStyleBackColor = true;
            this.button_attachment_delete.Click += new System.EventHandler(this.button_attachment_delete_Click);
            // 
            // button_attachment_add
            // 
            this.button_attachment_add.Location = new System.Drawing.Point(92, 16);
            this.button_attachment_add.Name = "button_attachment_add";
            this.button_attachment_add.Size = new System.Drawing.Size(28, 28);
            this.button_attachment_add.TabIndex = 3;
            this.button_attachment_add.Text = "+";
            this.button_attachment_add.UseVisualStyleBackColor = true;
            this.button_attachment_add.Click += new System.EventHandler(this.button_attachment_add_Click);
            // 
            // label_attachment_info
            // 
            this.label_attachment_info.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_attachment_info.Location = new System.Drawing.Point(202, 23);
            this.label_attachment_info.Name = "label_attachment_info";
            this.label_attachment_info.Size = new System.Drawing.Size(120, 20);
            this.label_attachment_info.TabIndex = 30;
            this.label_attachment_info.Text = "9個 99.9 KB";
            this.label_attachment_info.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // listView_attachment
            // 
            this.listView_attachment.AllowDrop = true;
            this.listView_attachment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView_attachment.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listView_attachment.FullRowSelect = true;
            this.listView_attachment.HideSelection = false;
            this.listView_attachment.Location = new System.Drawing.Point(2, 45);
            this.listView_attachment.Name = "listView_attachment";
            this.listView_attachment.ShowItemToolTips = true;
            this.listView_attachment.Size = new System.Drawing.Size(320, 86);
            this.listView_attachment.TabIndex = 5;
            this.listView_attachment.UseCompatibleStateImageBehavior = false;
            this.listView_attachment.View = System.Windows.Forms.View.Details;
            this.listView_attachment.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView_attachment_DragDrop);
            this.listView_attachment.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView_attachment_DragEnter);
            this.listView_attachment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView_attachment_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 195;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 66;
            // 
            // label_attachment
            // 
            this.label_attachment.Location = new System.Drawing.Point(3, 25);
            this.label_attachment.Name = "label_attachment";
            this.label_attachment.Size = new System.Drawing.Size(83, 20);
            this.label_attachment.TabIndex = 28;
            this.label_attachment.Text = "Attachment";
            // 
            // comboBox_subject
            // 
            this.comboBox_subject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_subject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_subject.FormattingEnabled = true;
            this.comboBox_subject.Location = new System.Drawing.Point(78, 138);
            this.comboBox_subject.Name = "comboBox_subject";
            this.comboBox_subject.Size = new System.Drawing.Size(643, 25);
            this.comboBox_subject.TabIndex = 1;
            // 
            // FormInquiry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 531);
            this.Controls.Add(this.comboBox_subject);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.label_content);
            this.Controls.Add(this.button_send);
            this.Controls.Add(this.textBox_content);
            this.Controls.Add(this.label_subject);
            this.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 500);
            this.Name = "FormInquiry";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "お問合せ";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView_attachment_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView_attachment_DragEnter);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #region  Windows フォーム デザイナで生成されたコード
        private IContainer components = null;
        private Label label_subject;
        private TextBox textBox_content;
        private Button button_send;
        private ImageList imageList1;
        private Label label_content;
        private SplitContainer splitContainer1;
        private RichTextBox richTextBox_to;
        private TextBox textBox_cc;
        private TextBoxEx textBox_from;
        private TextBoxEx textBox_name;
        private Label label_to;
        private Label label_cc;
        private Label label_from;
        private Label label_name;
        private Button button_attachment_delete;
        private Button button_attachment_add;
        private Label label_attachment_info;
        /// <summary>
        /// Holds the attachment state used throughout: Text is the file name, ToolTipText the full
        /// path, and the first subitem the formatted size.
        /// </summary>
        private ListView listView_attachment;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Label label_attachment;
        private ComboBox comboBox_subject;
        #endregion
    }

    #region shell32.dll

    /// <summary>
    /// Sequential layout with fixed-length inline strings gives Marshal.SizeOf the full struct size
    /// that is passed as cbFileInfo, so the shell call writes within bounds.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct SHFILEINFO
    {
        public IntPtr hIcon;
        /// <summary>
        /// Receives the image list index when the call includes SHGFI_SYSICONINDEX; AddAttachment
        /// stores it as the item's ImageIndex.
        /// </summary>
        public int iIcon;
        public uint dwAttributes;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szDisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;
    }

    /// <summary>
    /// Holds the shell and list view constants and the two native calls the form uses for file
    /// icons.
    /// </summary>
    public class SHGFI
    {
        /// <summary>
        /// Because this is zero, OR-ing it into the flags changes nothing; a large icon is what the
        /// shell returns when SHGFI_SMALLICON is absent.
        /// </summary>
        public const int SHGFI_LARGEICON = 0;
        public const int SHGFI_SMALLICON = 1;
        public const int SHGFI_USEFILEATTRIBUTES = 0x000000010;

        public const int SHGFI_OVERLAYINDEX = 0x000000040;
        public const int SHGFI_ICON = 0x000000100;
        public const int SHGFI_SYSICONINDEX = 0x00004000;
        public const int LVSIL_NORMAL = 0;
        public const int LVSIL_SMALL = 1;
        public const int LVM_SETIMAGELIST = 4099;
        /// <summary>
        /// With SHGFI_SYSICONINDEX, the return value is the handle of the system image list, which
        /// the constructor passes as lParam with LVM_SETIMAGELIST.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "SHGetFileInfo", CharSet = CharSet.Auto)]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, out SHFILEINFO psfi, uint cbFileInfo, uint uFlags);
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
    }
    #endregion

}
