/*
 * Runs the launcher's start window. On load it fills the invite code and email from the saved user
 * record, shows the local version read from version.json, and compares it with a remote
 * version.json fetched from beside the local package URL. The start button checks the inputs on
 * the UI thread, then runs a background chain: Auth stores a bearer token in Program.m_auth,
 * InviteCodeCheck sets the exhibition and hall ids, and EmailCheck confirms the address. On
 * success, DownloadFilesPrepareTask queues changed hall and booth files, and PrepareOK hides this
 * form, may show the update dialog, and opens the download form. Failures come back through
 * Invoke-marshalled helpers that re-enable the inputs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Net;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.IO;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Resources;
using System.Reflection;
using System.Management;

namespace VR_Start
{
	public partial class FormVRStart : Form
	{
		/// <summary>
		/// Trimmed invite code copied on the UI thread before the background check starts; the
		/// worker thread reads this field, not the text box.
		/// </summary>
		private string m_invitecode;
		/// <summary>
		/// Trimmed email copied the same way; it is URL-escaped only when EmailCheck builds the
		/// request.
		/// </summary>
		private string m_email;
		/// <summary>
		/// Version record parsed from the installed Exhibition/version.json. It stays null if that
		/// read throws, and it is reloaded after the parameter and reset dialogs.
		/// </summary>
		private VE_VERSION m_vLocal;
		/// <summary>
		/// Remote version record. When the download fails it falls back to m_vLocal, and the help
		/// and entry URLs are read from it.
		/// </summary>
		private VE_VERSION m_vRemote;
		/// <summary>
		/// Cursor saved when a check starts; EntryNG and the OK branch of AuthError put it back.
		/// </summary>
		private Cursor m_cursor;

		public FormVRStart()
		{
			InitializeComponent();
			Program.LogSave("FormVRStart");
		}

		/// <summary>
		/// Picks the splash image in the Exhibition folder. It starts with the configured
		/// Splash_file name (default splash.gif), logo.png replaces it if present, and logo.gif
		/// replaces either if present. With both logos on disk it returns logo.gif. The returned
		/// path may not exist, so callers check it.
		/// </summary>
		private string getSplashFile()
        {
			string splashFile = System.IO.Path.Combine(Program.m_targetPath , "Exhibition" , Program.GetVRStartJson("Splash_file", "splash.gif"));
			string splashPng = System.IO.Path.Combine(Program.m_targetPath, "Exhibition", "logo.png");
			if (System.IO.File.Exists(splashPng))
			{
				splashFile = splashPng;
			}
			string splashGif = System.IO.Path.Combine(Program.m_targetPath, "Exhibition", "logo.gif");
			if (System.IO.File.Exists(splashGif))
			{
				splashFile = splashGif;
			}
			return splashFile;
		}

		private void FormVRStart_Load(object sender, EventArgs e)
		{
			// Turning TopMost on and then off brings the window to the front without keeping it
			// pinned above other windows.
			this.TopMost = true;
			this.TopMost = false;

			string splashFile = getSplashFile();
			if (System.IO.File.Exists(splashFile))
			{
				PictureBox_splash.ImageLocation = splashFile;
			}

			VE_USER user = Program.LoadUserJson();
			textBox_invitecode.Text = user.InviteCode;
			textBox_email.Text = user.Email;
			// The title shows this executable's file version.
			FileVersionInfo v = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
			this.Text = "VR Start Ver " + v.FileVersion;
			label_ve_version.Text = "";
			// A missing or malformed version.json shows an error box and leaves m_vLocal null. A
			// zero version leaves the label blank.
			try
			{
				DataContractJsonSerializer sz = new DataContractJsonSerializer(typeof(VE_VERSION));
				using (FileStream f = new FileStream(Path.Combine(Program.m_targetPath, "Exhibition", "version.json"), FileMode.Open, FileAccess.Read))
				{
					m_vLocal = (sz.ReadObject(f)) as VE_VERSION;
					if (!Program.IsVersionZero(m_vLocal))
                    {
						label_ve_version.Text = "VirtualExhibition Ver " + m_vLocal.Version;
					}
				}
			}
			catch (Exception ex)
			{
				ShowException("ローカルのバージョン読込み", ex);
			}

			// Must come after the local read, because GetRemoteVersion builds its URL from
			// m_vLocal.File_url; when m_vLocal is null it returns null.
			m_vRemote = GetRemoteVersion();
			if (m_vLocal != null)
			{
				if (m_vRemote == null)
				{
					// Falling back to the local record keeps the help and entry links working.
					// IsExistNewVersion then finds equal versions and reports nothing newer.
					m_vRemote = m_vLocal;
				}
				else
				{
					if (!Program.IsVersionZero(m_vLocal))
					{
						// The update check box, hidden in the designer, becomes visible only when
						// the local version is nonzero and the remote one is strictly newer.
						if (IsExistNewVersion(m_vRemote , m_vLocal))
                        {
							checkBox_update.Checked = true;
							label_ve_version.Text = "VirtualExhibition Ver " + m_vLocal.Version + "(最新 " + m_vRemote.Version + ")";
							// 更新チェック
							checkBox_update.Visible = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// Lets ShowException re-invoke itself on the UI thread with its two arguments.
		/// </summary>
		public delegate void DelegateShowException(string title , Exception ex);
		/// <summary>
		/// Safe to call from any thread. It shows the title, a blank line and the exception message
		/// in an error box owned by this form.
		/// </summary>
		private void ShowException(string title , Exception ex)
        {
			// invokeRequiredはUIスレッド以外のスレッドから呼ばれたのか調べる。
			if (this.InvokeRequired)
			{
				// UIスレッド以外の場合、UIスレッドでこの関数を呼び出し直す。
				this.Invoke(new DelegateShowException(ShowException), new object[] { title , ex });
			}
			else
			{
				string s = title + "\n\n" + ex.Message;
				MessageBox.Show(this, s, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Last step after hall preparation, always run on the UI thread. The order is: power-plan
		/// check, hide, optional update dialog, download dialog, close.
		/// </summary>
		private void PrepareOK()
        {
			if (this.InvokeRequired)
			{
				// UIスレッド以外の場合、UIスレッドでこの関数を呼び出し直す。
				this.Invoke(new DelegateNoParam(PrepareOK));
			}
			else
			{
				// The power scheme dialog opens on its own only when both PowerScheme checks
				// return false.
				if (PowerScheme.IsHighPerformanceActive() == false)
				{
					if (PowerScheme.IsExistGeForceOrRadeon() == false)
					{
						PerformanceCheck_ToolStripMenuItem_Click(null, null);
					}
				}

				// Hiding first leaves only the modal dialogs that follow on screen.
				this.Hide();
				if ((m_vRemote != null) && (m_vLocal != null))
				{
					
					// The update dialog is considered when the saved update preference is on or
					// the local version is zero, and it is shown only if the remote version is
					// strictly newer.
					if (Program.LoadUpdate() || Program.IsVersionZero(m_vLocal))
					{
						if (IsExistNewVersion(m_vRemote , m_vLocal))
						{
							//最新版が有る場合はチェックしている
							Form f1 = new FormUpdate(m_vRemote , m_vLocal);
							DialogResult updateResult = f1.ShowDialog();
							f1.Dispose();
							// Any result other than OK closes the launcher without opening the
							// download form.
							if (DialogResult.OK != updateResult)
							{
								//キャンセルで戻れない。
								FormClose();
								return;
							}
						}
					}
				}
				//Exhibition を起動
				FormDownload f = new FormDownload();
				// Modal; the start form closes after it returns, whatever its result.
				f.ShowDialog();
				f.Dispose();
				this.FormClose();
			}
		}
		/// <summary>
		/// Sets the LobbyDisplay boolean in user.json, adding the key if it is absent and keeping
		/// all other keys. Nothing happens if the file does not exist, and any exception is
		/// swallowed without a message.
		/// </summary>
		public static void SaveLobbyDisplay(bool bLobbyDisplay)
        {
			string user_json = System.IO.Path.Combine(Program.m_targetPath, "Exhibition", "user.json");
			if (System.IO.File.Exists(user_json))
            {
				try
				{
					Newtonsoft.Json.Linq.JObject j = JsonConvert.DeserializeObject<Newtonsoft.Json.Linq.JObject>(System.IO.File.ReadAllText(user_json));
					if (j["LobbyDisplay"] == null)
					{
						j.Add("LobbyDisplay", bLobbyDisplay);
					}
					else
					{
						j["LobbyDisplay"] = bLobbyDisplay;
					}
					string json = JsonConvert.SerializeObject(j, Formatting.Indented);
					// The new text is written beside the old file first, so a failed write
					// leaves user.json as it was.
					System.IO.File.WriteAllText(user_json + ".tmp", json);
					// The old file is deleted first because File.Move throws when the destination
					// already exists.
					System.IO.File.Delete(user_json);
					System.IO.File.Move(user_json + ".tmp", user_json);
				}
				catch
                {
                }
			}
		}

		/// <summary>
		/// Started through Task.Run as async void. A LobbyDisplay setting of ON or OFF (any case)
		/// forces the flag right away. AUTO, the default, waits for the hall size. Any other value
		/// leaves user.json untouched. Errors are shown, and PrepareOK still runs afterwards.
		/// </summary>
		private async void DownloadFilesPrepareTask()
		{
			string lobbyDisplay = Program.GetVRStartJson("LobbyDisplay", "AUTO");
			if (lobbyDisplay.ToUpper() == "ON")
			{
				SaveLobbyDisplay(true);
			}
			if (lobbyDisplay.ToUpper() == "OFF")
			{
				SaveLobbyDisplay(false);
			}

			try
			{
				// Background file queuing happens only when the ini value is ON, compared
				// case-insensitively; the default OFF queues nothing.
				bool bOn =	(Program.GetVRStartIni("Background_Loading", "OFF").Equals("ON", StringComparison.OrdinalIgnoreCase));

				// httpでhall情報を入手
				VE_HALL hall = null;
				// Both ids are set only by a successful invite check. Without them hall stays null
				// and no files are queued.
				if (Program.m_exhibition_id.HasValue && Program.m_hall_id.HasValue)
				{
					using (HttpClient client = new HttpClient())
					{
						string url = Program.server() + "/exhibition/api/v1/exhibitions/" + Program.m_exhibition_id.ToString() + "/halls/" +
									Program.m_hall_id.ToString() + "/";
						var req = new HttpRequestMessage(HttpMethod.Get, url);
						// Uses the token that Auth stored earlier in the chain.
						req.Headers.Add("Authorization", "Bearer " + Program.m_auth.Token);
						var res = await client.SendAsync(req);
						// A non-OK status leaves hall null without any message.
						if (res.StatusCode == System.Net.HttpStatusCode.OK)
						{
							var strJson = await res.Content.ReadAsStringAsync();
							// The raw response is saved as hall.json before it is parsed.
							Program.SaveJson("hall.json", strJson);
							DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(VE_HALL));
							using (MemoryStream ms = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(strJson)))
							{
								hall = (serializer.ReadObject(ms)) as VE_HALL;
								if (lobbyDisplay.ToUpper() == "AUTO")
								{
									// 1:大広間(3040m2) 2:小広間(608m2) 3:個室(12m2)
									if (hall.HallSize == 3)
                                    {
										SaveLobbyDisplay(false);
                                    }
                                    else
                                    {
										SaveLobbyDisplay(true);
									}
								}
							}
						}
					}
				}
				if (hall != null && bOn)
				{
					string hallBasePath = System.IO.Path.Combine(Program.m_targetPath, "Exhibition" , "BackgroundData");
					hallBasePath = System.IO.Path.Combine(hallBasePath, "exhibition" + Program.m_exhibition_id.ToString() + "_hall" + Program.m_hall_id.ToString());
					// A stored updated_at that differs from the server's, including none stored,
					// triggers a refresh. Only files directly in the hall folder are deleted, so
					// booth subfolders survive and are checked separately below.
					if (Program.ReadUpdated_at(hallBasePath) != hall.Updated_at)
					{
						if (Directory.Exists(hallBasePath))
						{
							// 全消去
							foreach (string fname in Directory.EnumerateFiles(hallBasePath))
							{
								File.Delete(fname);
							}
						}

						if (hall.Files.Length > 0)
						{
							// Hall-level files are queued under id -1, while booth entries below
							// use the booth id.
							DOWNLOAD_FILES dd = new DOWNLOAD_FILES(-1, hallBasePath, hall.Updated_at);
							for (int j = 0; j < hall.Files.Length; j++)
							{
								VE_FILE veFile = hall.Files[j];
								DOWNLOAD_FILE d = new DOWNLOAD_FILE(veFile.FileName, veFile.Uri);
								dd.downloadFileList.Add(d);
							}
							Program.m_downloadFilesList.Add(dd);
						}
					}
					// Runs whenever hall data is present and background loading is on, even if the
					// hall itself is unchanged. Each booth is compared on its own, and a changed
					// booth's folder is deleted recursively.
					for (int i = 0; i < hall.Booths.Files.Length; i++)
					{
						string boothPath = System.IO.Path.Combine(hallBasePath, hall.Booths.Files[i].Id.ToString());
						string old_updated_at = Program.ReadUpdated_at(boothPath);
						string new_updated_at = Program.GetBooth_Updated_at(hall, hall.Booths.Files[i].Id);
						if (old_updated_at != new_updated_at)
						{
							if (Directory.Exists(boothPath))
							{
								Directory.Delete(boothPath, true);
							}

							if (hall.Booths.Files[i].Files.Length > 0)
							{
								DOWNLOAD_FILES dd = new DOWNLOAD_FILES(hall.Booths.Files[i].Id, boothPath, new_updated_at);
								for (int j = 0; j < hall.Booths.Files[i].Files.Length; j++)
								{
									VE_FILE veFile = hall.Booths.Files[i].Files[j];
									DOWNLOAD_FILE d = new DOWNLOAD_FILE(veFile.FileName, veFile.Uri);
									dd.downloadFileList.Add(d);
								}
								Program.m_downloadFilesList.Add(dd);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				ShowException("ファイルダウンロードの準備", e);
			}

			// Called after the catch too, so the launcher moves on even when preparation failed.
			PrepareOK();
		}

		public delegate void DelegateNoParam();

		/// <summary>
		/// Marshals to the UI thread, then hands the preparation work to the thread pool.
		/// </summary>
		private void EntryOK()
        {
			if (this.InvokeRequired)
			{
				// UIスレッド以外の場合、UIスレッドでこの関数を呼び出し直す。
				this.Invoke(new DelegateNoParam(EntryOK));
			}
			else
			{
				Task.Run(() =>
				{
					DownloadFilesPrepareTask();
				});
			}
		}
		public delegate void DelegateString(string s);
		/// <summary>
		/// Re-enables every input and restores the cursor before showing the error, so the user can
		/// correct the entries and retry.
		/// </summary>
		private void EntryNG(string s)
		{
			if (this.InvokeRequired)
			{
				// UIスレッド以外の場合、UIスレッドでこの関数を呼び出し直す。
				this.Invoke(new DelegateString(EntryNG), new object[] { s });
			}
			else
			{
				textBox_invitecode.Enabled = true;
				textBox_email.Enabled = true;
				ButtonOK.Enabled = true;
				LinkEntry.Enabled = true;

				checkBox_update.Enabled = true;

				this.Cursor = m_cursor;

				MessageBox.Show(this, s, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Cancel continues to DownloadFilesPrepareTask even though authentication failed; the hall
		/// request there runs only if an earlier successful invite check set the ids. OK returns
		/// the form to input mode.
		/// </summary>
		private void AuthError(string s)
		{
			if (this.InvokeRequired)
			{
				// UIスレッド以外の場合、UIスレッドでこの関数を呼び出し直す。
				this.Invoke(new DelegateString(AuthError), new object[] { s });
			}
			else
			{
				if (DialogResult.Cancel == MessageBox.Show(this, s,
					this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Error))
				{
					Task.Run(() =>
					{
						DownloadFilesPrepareTask();
					});
				}
				else
				{
					textBox_invitecode.Enabled = true;
					textBox_email.Enabled = true;
					ButtonOK.Enabled = true;
					LinkEntry.Enabled = true;

					checkBox_update.Enabled = true;

					this.Cursor = m_cursor;
				}
			}
		}

		private bool IsExistNewVersion(VE_VERSION vRemote , VE_VERSION vLocal)
		{
			string[] newVer = vRemote.Version.Split('.');
			string[] localVer = vLocal.Version.Split('.');
			try
			{
				for (int i = 0; i < 4; i++)
				{
					int n = 0;
					int l = 0;
					if (newVer.Length > i)
					{
						if (newVer[i].Length > 0)
						{
							n = int.Parse(newVer[i]);
						}
					}
					if (localVer.Length > i)
					{
						if (localVer[i].Length > 0)
						{
							l = int.Parse(localVer[i]);
						}
					}
					if (n > l)
					{
						return true;
					}
					if (n < l)
					{
						return false;
					}
				}
			}
			catch (Exception ex)
			{
				ShowException("バージョン確認", ex);
			}
			return false;
		}

		/// <summary>
		/// Marshals Close onto the UI thread for callers on worker threads.
		/// </summary>
		private void FormClose()
        {
			// invokeRequiredはUIスレッド以外のスレッドから呼ばれたのか調べる。
			if (this.InvokeRequired)
			{
				// UIスレッド以外の場合、UIスレッドでこの関数を呼び出し直す。
				this.Invoke(new DelegateNoParam(FormClose));
			}
			else
			{
				Close();
			}
		}

		/// <summary>
		/// Builds the status name and, if the body parses as an error response, appends its code in
		/// parentheses. If reading or parsing the body fails, the exception message goes in the
		/// parentheses instead. Blocks on .Result, so it belongs on a worker thread.
		/// </summary>
		private string GetHttpErrorMessage(HttpResponseMessage res)
        {
			string message = res.StatusCode.ToString();
			VE_ERROR_RESPONSE e = null;
			try
			{
				string strJson = res.Content.ReadAsStringAsync().Result;
				DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(VE_ERROR_RESPONSE));
				using (MemoryStream ms = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(strJson)))
				{
					e = (serializer.ReadObject(ms)) as VE_ERROR_RESPONSE;
				}
				if (e != null)
                {
					message += "(" + e.Error.Code.ToString() + ")";
                }
			}
			catch (Exception ex)
			{
				message += "(" + ex.Message + ")";
			}
			return message;
		}

		/// <summary>
		/// Blocking login that posts a fixed JSON body. On 200 it saves auth.json and stores the
		/// parsed record in Program.m_auth for later requests. It returns "" on success, otherwise
		/// a message with the HTTP or exception detail.
		/// </summary>
		private string Auth()
        {
			// httpでtokenを入手
			bool bLogin = false;
			string strRet = "";
			try
			{
				using (HttpClient client = new HttpClient())
				{
					string url = Program.server() + "/exhibition/api/v1/auth";
					StringContent param = new StringContent("{\"username\":\"vr-api-v1\",\"password\":\"<API_PASSWORD>\"}", System.Text.Encoding.UTF8, @"application/json");
					var res = client.PostAsync(url, param).Result;
					if (res.StatusCode == System.Net.HttpStatusCode.OK)
					{
						var strJson = res.Content.ReadAsStringAsync().Result;
						Program.SaveJson("auth.json", strJson);
						DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(VE_AUTH));
						VE_AUTH auth = null;
						using (MemoryStream ms = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(strJson)))
						{
							auth = (serializer.ReadObject(ms)) as VE_AUTH;
						}
						Program.m_auth = auth;
						bLogin = true;
					}
					else
					{
						strRet = GetHttpErrorMessage(res);
					}
				}
			}
			catch (Exception ex)
			{
				strRet = ex.Message;
			}
			if (bLogin)
			{
				return "";
			}
			string strMessage = "認証に失敗しました";
			if (strRet != "")
            {
				strMessage += "\n\n" + strRet;
			}
			// The built message is passed to GetVRStartIni under msg1 as its default.
			strMessage = Program.GetVRStartIni("msg1", strMessage);
			return strMessage;
		}
		/// <summary>
		/// Maps server error codes to text. Most codes use ini keys msg6 to msg11 with built-in
		/// default text, 1401 has fixed text, and an unknown code gives only "(code)". Each result
		/// ends with the code in parentheses, such as "(1404)".
		/// </summary>
		private string GetMessageFromErrorCode(int ErrorCode)
        {
			string message = "";
			switch (ErrorCode)
            {
				case 1400:
					message = Program.GetVRStartIni("msg6","招待コードに誤りがある") + "(" + ErrorCode.ToString() + ")";
					break;
				case 1401:
					message = "ブースが既に削除されている(" + ErrorCode.ToString() + ")";
					break;
				case 1403:
					message = Program.GetVRStartIni("msg7", "展示会が見つからない") + "(" + ErrorCode.ToString() + ")";
					break;
				case 1404:
					message = Program.GetVRStartIni("msg8", "ブースが見つからない") + "(" + ErrorCode.ToString() + ")";
					break;
				case 1406:
					message = Program.GetVRStartIni("msg9", "招待コードが見つからない") + "(" + ErrorCode.ToString() + ")";
					break;
				case 1407:
					message = Program.GetVRStartIni("msg10", "ブースが非表示になっている") + "(" + ErrorCode.ToString() + ")";
					break;
				case 1408:
					message = Program.GetVRStartIni("msg11", "展示会の開催期間外") + "(" + ErrorCode.ToString() + ")";
					break;
				default:
					message = "(" + ErrorCode.ToString() + ")";
					break;
			}
			return message;
		}
		/// <summary>
		/// Finds the exhibition with this id in Program.m_auth.Exhibitions. Dashes become slashes
		/// and everything from the last colon onward is dropped, which removes a trailing seconds
		/// field. It returns "" when the id is null or has no match; if several entries match, the
		/// last one wins.
		/// </summary>
		private string GetDurationString(int? Exhibition_id)
        {
			string strDuration = "";
			if (Exhibition_id.HasValue)
			{
				for (int i = 0; i < Program.m_auth.Exhibitions.Length; i++)
				{
					if (Program.m_auth.Exhibitions[i].Id == Exhibition_id.GetValueOrDefault())
                    {
						string start_datetime = Program.m_auth.Exhibitions[i].Start_datetime;
						string end_datetime = Program.m_auth.Exhibitions[i].End_datetime;
						start_datetime = start_datetime.Replace("-" , "/");
						end_datetime = end_datetime.Replace("-", "/");
						start_datetime = start_datetime.Substring(0 , start_datetime.LastIndexOf(':'));
						end_datetime = end_datetime.Substring(0, end_datetime.LastIndexOf(':'));
						strDuration = "開催期間 " + start_datetime + "～" + end_datetime;
					}
				}
			}
			return strDuration;
		}
		/// <summary>
		/// Blocking invite check. A Result of true stores the exhibition and hall ids. A Result of
		/// false builds a message from the error code, the server message and, when an exhibition
		/// id is given, its period. A non-OK status uses GetHttpErrorMessage. Returns "" on
		/// success.
		/// </summary>
		private string InviteCodeCheck()
		{
			// httpで招待コードを確認
			bool bLogin = false;
			string strRet = "";
			try
			{
				using (HttpClient client = new HttpClient())
				{
					// https://apiserver/exhibition/api/v1/invites/verify?code=************
					string url = Program.server() + "/exhibition/api/v1/invites/verify?";
					// Dashes are stripped before sending, so "1234-5678-9012" is sent as
					// "123456789012".
					url += "code=" + m_invitecode.Replace("-", "");
					var req = new HttpRequestMessage(HttpMethod.Get, url);
					req.Headers.Add("Authorization", "Bearer " + Program.m_auth.Token);
					var res = client.SendAsync(req).Result;
					if (res.StatusCode == System.Net.HttpStatusCode.OK)
					{
						var strJson = res.Content.ReadAsStringAsync().Result;
						Program.SaveJson("code.json", strJson);
						DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(VE_CODE));
						using (MemoryStream ms = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(strJson)))
						{
							VE_CODE code = (serializer.ReadObject(ms)) as VE_CODE;
							if (code.Result == true)
							{
								Program.m_exhibition_id = code.Exhibition_id;
								Program.m_hall_id = code.Hall_id;
								bLogin = true;
							}
							else
							{
								strRet = GetMessageFromErrorCode(code.ErrorCode);
								strRet += "\n" + code.ErrorMessage;
								if (code.Exhibition_id.HasValue)
                                {
									strRet += "\n\n" + GetDurationString(code.Exhibition_id);
								}

							}
						}
					}
					else
					{
						strRet = GetHttpErrorMessage(res);
					}
				}
			}
			catch (Exception ex)
			{
				strRet = ex.Message;
			}
			if (bLogin)
			{
				return "";
			}
			string strMessage = Program.GetVRStartIni("msg5", "招待コードが利用できません");
			if (strRet != "")
			{
				strMessage += "\n\n" + strRet;
			}
			return strMessage;
		}
		/// <summary>
		/// An OK reply with Result false gives the "not registered" text (msg12). A transport or
		/// HTTP error gives a failure message with its detail instead.
		/// </summary>
		private string EmailCheck()
		{
			// httpでメールアドレスの情報を確認
			bool bLogin = false;
			string strRet = "";
			try
			{
				using (HttpClient client = new HttpClient())
				{
					// https://apiserver/exhibition/api/v1/visitors/search?email=************
					string url = Program.server() + "/exhibition/api/v1/visitors/search?";
					// Escaped because an address can contain characters such as '+' that would
					// change the query.
					url += "email=" + Uri.EscapeDataString(m_email);
					var req = new HttpRequestMessage(HttpMethod.Get, url);
					req.Headers.Add("Authorization", "Bearer " + Program.m_auth.Token);
					var res = client.SendAsync(req).Result;
					if (res.StatusCode == System.Net.HttpStatusCode.OK)
					{
						var strJson = res.Content.ReadAsStringAsync().Result;
						Program.SaveJson("mail.json", strJson);
						DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(VE_MAIL));
						using (MemoryStream ms = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(strJson)))
						{
							VE_MAIL mail = (serializer.ReadObject(ms)) as VE_MAIL;
							if (mail.Result)
							{
								bLogin = true;
							}
						}
					}
					else
					{
						strRet = GetHttpErrorMessage(res);
					}
				}
			}
			catch (Exception ex)
			{
				strRet = ex.Message;
			}
			if (bLogin)
			{
				return "";
			}

			string strMessage = "";
			if (strRet == "")
            {
				strMessage = Program.GetVRStartIni("msg12", "メールアドレスが登録されていません");
            }
            else
            {
				strMessage = "メールアドレスの確認に失敗しました";
				strMessage += "\n\n" + strRet;
			}
			return strMessage;
		}

		/// <summary>
		/// Runs on a pool thread, in a fixed order. Auth must come first because the other calls
		/// send its token, and the email is checked only after the invite code passes. A failure
		/// saving user.json is shown but does not stop EntryOK.
		/// </summary>
		private void EntryCheckTask()
        {
			string strMessage = Auth();
			if (strMessage != "")
            {
				AuthError(strMessage);
				return;
            }

			strMessage = InviteCodeCheck();
			if (strMessage == "")
			{
				strMessage = EmailCheck();
			}
			if (strMessage == "")
            {
				// 招待コードと登録メールアドレスが確認できた
				try
				{
					VE_USER user = Program.LoadUserJson();
					user.InviteCode = m_invitecode;
					user.Email = m_email;
					Program.SaveUserJson(user);
				}
				catch (Exception e)
				{
					ShowException("招待コードとメールアドレスの保存" , e);
				}
				EntryOK();
			}
			else
            {
				EntryNG(strMessage);
			}
		}
		/// <summary>
		/// Replaces the last path segment of the local File_url with version.json, downloads it
		/// next to the executable (overwriting any earlier copy), and parses it. For example,
		/// ".../pkg/app.zip" becomes ".../pkg/version.json". Any failure, including a null
		/// m_vLocal, is only logged and returns null.
		/// </summary>
		private VE_VERSION GetRemoteVersion()
		{
			VE_VERSION vRemote = null;
			try
			{
				string strPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "version.json");
				int i = m_vLocal.File_url.LastIndexOf('/');
				Uri uri = new Uri(m_vLocal.File_url.Substring(0, i) + "/" + "version.json");
				using (WebClient wc = new WebClient())
				{
					wc.DownloadFile(uri, strPath);
				}

				DataContractJsonSerializer sz = new DataContractJsonSerializer(typeof(VE_VERSION));
				using (FileStream f = new FileStream(strPath, FileMode.Open, FileAccess.Read))
				{
					vRemote = (sz.ReadObject(f)) as VE_VERSION;
				}
			}
			catch (Exception ex)
			{
				Program.LogSave("リモートのバージョン読込み(" + ex.Message + ")");
			}
			return vRemote;
		}

		private void ButtonOK_Click(object sender, EventArgs e)
		{
			// Returns at once while the button is disabled, which is the state during a running
			// check.
			if (!ButtonOK.Enabled)
            {
				return;
            }
			textBox_invitecode.Text = textBox_invitecode.Text.Trim();
			textBox_email.Text = textBox_email.Text.Trim();

			if (textBox_invitecode.Text == "")
			{
				string s = Program.GetVRStartIni("msg2", "展示会招待コードを入力して下さい");
				MessageBox.Show(this, s, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Length is counted after removing dashes, so "1234-5678-9012" passes; the characters
			// themselves are not checked here.
			if (textBox_invitecode.Text.Replace("-", "").Length != 12)
			{
				string s = Program.GetVRStartIni("msg3", "招待コードは数字12桁です。再入力して下さい。");
				MessageBox.Show(this, s, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (textBox_email.Text == "")
			{
				string s = Program.GetVRStartIni("msg4", "登録メールアドレスを入力して下さい");
				MessageBox.Show(this, s, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// With a zero local version, a reachable remote version.json is required; otherwise
			// the start stops with msg21.
			if (Program.IsVersionZero(m_vLocal))
            {
				VE_VERSION v = GetRemoteVersion();
				if (v == null)
                {
					string s = Program.GetVRStartIni("msg21", "インターネット接続を確認して下さい。(msg21)");
					MessageBox.Show(this, s, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				m_vRemote = v;
            }
			// The preference is saved only when the box is shown, which happens only when a newer
			// version was found.
			if (checkBox_update.Visible)
            {
                Program.SaveUpdate(checkBox_update.Checked);
            }

			// Inputs stay disabled until EntryNG or AuthError re-enables them; on success the form
			// closes instead.
			textBox_invitecode.Enabled = false;
			textBox_email.Enabled = false;
			ButtonOK.Enabled = false;
			LinkEntry.Enabled = false;
			checkBox_update.Enabled = false;

			m_invitecode = textBox_invitecode.Text;
			m_email = textBox_email.Text;

			m_cursor = Cursor.Current;
			this.Cursor = Cursors.WaitCursor;
			// The checks block on HTTP .Result calls, so they run off the UI thread.
			Task.Run(() => 
			{
				EntryCheckTask();
			});
		}

		private void LinkEntry_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			SignUp_ToolStripMenuItem_Click(null, null);
		}

		/// <summary>
		/// Opens the remote help URL when one is known.
		/// </summary>
		private void PictureBox_splash_Click(object sender, EventArgs e)
		{
			if (m_vRemote != null && m_vRemote.Help_url != null)
			{
				Process.Start(m_vRemote.Help_url);
			}
		}

		private void FormVRStart_FormClosed(object sender, FormClosedEventArgs e)
		{
			Program.LogSave("FormVRStart_FormClosed");
		}

		private void SignUp_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A non-empty entry_url from the VRStart settings takes precedence over the remote
			// record's Entry_url. Launch failures are shown, not thrown.
			string vrstart_entryUrl = Program.GetVRStartJson("entry_url", "").Trim();
			if (vrstart_entryUrl != "")
			{
				try
				{
					Process.Start(vrstart_entryUrl);
				}
				catch (Exception ex)
				{
					string s = vrstart_entryUrl + "\n" + ex.Message;
					MessageBox.Show(this, s, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				return;
			}
			if (m_vRemote == null)
			{
				return;
			}
			if (m_vRemote.Entry_url != null)
			{
				try
				{
					Process.Start(m_vRemote.Entry_url);
				}
				catch (Exception ex)
				{
					ShowException("新規登録", ex);
				}
			}
		}

		private void PerformanceCheck_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// SetReplaceString receives this form and the local version before the dialog opens.
			Program.SetReplaceString(this , m_vLocal);
			FormPowerScheme f = new FormPowerScheme(m_vRemote);
			f.ShowDialog(this);
			f.Dispose();
		}

		private void Usage_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (m_vRemote != null && m_vRemote.Help_url != null)
			{
				Process.Start(m_vRemote.Help_url);
			}
		}

		private void Inquiry_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Program.SetReplaceString(this , m_vLocal);
			FormInquiry f = new FormInquiry(m_vRemote);
			f.ShowDialog(this);
			f.Dispose();
		}

		/// <summary>
		/// Saves the update preference before opening the dialog. After it closes, the handler
		/// re-reads the splash image, the update preference, user.json and version.json so the form
		/// matches the files. A Yes result then opens the power scheme dialog.
		/// </summary>
		private void FPSControllerParameter_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (checkBox_update.Visible)
			{
				Program.SaveUpdate(checkBox_update.Checked);
			}
			FormFPSControllerParameter f2 = new FormFPSControllerParameter(m_vLocal);
			DialogResult dialogResult = f2.ShowDialog(this);
			f2.Dispose();

			string splashFile = getSplashFile();
			if (System.IO.File.Exists(splashFile))
			{
				// The image is reassigned only when the path changed, so an unchanged image is not
				// reloaded.
				if (!splashFile.Equals(PictureBox_splash.ImageLocation))
                {
					PictureBox_splash.ImageLocation = splashFile;
				}
			}
			if (checkBox_update.Visible)
			{
				checkBox_update.Checked = Program.LoadUpdate();
			}
			if (DialogResult.Yes == dialogResult)
			{
				FormPowerScheme f = new FormPowerScheme(m_vRemote);
				f.ShowDialog(this);
				f.Dispose();
			}
			VE_USER user = Program.LoadUserJson();
			textBox_invitecode.Text = user.InviteCode;
			textBox_email.Text = user.Email;
			label_ve_version.Text = "";
			try
			{
				DataContractJsonSerializer sz = new DataContractJsonSerializer(typeof(VE_VERSION));
				using (FileStream f = new FileStream(Path.Combine(Program.m_targetPath, "Exhibition", "version.json"), FileMode.Open, FileAccess.Read))
				{
					m_vLocal = (sz.ReadObject(f)) as VE_VERSION;
					if (!Program.IsVersionZero(m_vLocal))
					{
						label_ve_version.Text = "VirtualExhibition Ver " + m_vLocal.Version;
					}
				}
			}
			catch(Exception ex)
			{
				ShowException("ローカルのバージョン読込み" , ex);
			}
		}

		private void Exit_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Closing fires FormClosed, which writes the closing log entry.
			Close();
		}

        private void pictureBox_inquiry_Click(object sender, EventArgs e)
        {
			// The picture boxes on the right forward to the matching menu handlers.
			Inquiry_ToolStripMenuItem_Click(null , null);
		}

        private void pictureBox_performanceCheck_Click(object sender, EventArgs e)
        {
			PerformanceCheck_ToolStripMenuItem_Click(null, null);
		}

        private void pictureBox_FPSControllerParameter_Click(object sender, EventArgs e)
        {
			FPSControllerParameter_ToolStripMenuItem_Click(null , null);
		}

		private void Reset_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
			// Only an OK result reloads the update preference, user fields and local version. Any
			// other result leaves the form unchanged.
			using (FormReset f = new FormReset(true))
			{
				if (DialogResult.OK == f.ShowDialog(this))
                {
					if (checkBox_update.Visible)
					{
						checkBox_update.Checked = Program.LoadUpdate();
					}
					VE_USER user = Program.LoadUserJson();
					textBox_invitecode.Text = user.InviteCode;
					textBox_email.Text = user.Email;
					label_ve_version.Text = "";
					try
					{
						DataContractJsonSerializer sz = new DataContractJsonSerializer(typeof(VE_VERSION));
						using (FileStream fs = new FileStream(Path.Combine(Program.m_targetPath, "Exhibition", "version.json"), FileMode.Open, FileAccess.Read))
						{
							m_vLocal = (sz.ReadObject(fs)) as VE_VERSION;
							if (!Program.IsVersionZero(m_vLocal))
							{
								label_ve_version.Text = "VirtualExhibition Ver " + m_vLocal.Version;
							}
						}
					}
					catch (Exception ex)
					{
						ShowException("ローカルのバージョン読込み", ex);
					}
				}
			}
		}
    }
}
