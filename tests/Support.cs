using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VR_Start.Tests
{
    /// <summary>
    /// Where things are: the test output folder stands in for the local app-data folder (the runner
    /// runs from there, so Application.ExecutablePath points at it).
    /// </summary>
    static class Paths
    {
        public static readonly string ExeDir = Path.GetDirectoryName(Application.ExecutablePath);
        public static readonly string Repo = FindRepo();
        public static readonly string Stubs = Path.Combine(Repo, "stubs");
        public static readonly string Home = Environment.GetEnvironmentVariable("HOME");

        private static string FindRepo()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "api_server.py")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            return dir;
        }

        public static string NewTemp()
        {
            string dir = Path.Combine(Path.GetTempPath(), "vrstart-test-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }

    /// <summary>
    /// A distribution folder of its own (the shipped Exhibition settings), made Program.m_targetPath,
    /// with VR_Start.ini and 7za.exe beside the running exe as FormStart leaves them.
    /// </summary>
    sealed class Dist : IDisposable
    {
        public readonly string Root = Paths.NewTemp();
        public string Exhibition => Path.Combine(Root, "Exhibition");

        public Dist(int apiPort = 9, params string[] iniLines)
        {
            Directory.CreateDirectory(Exhibition);
            foreach (string f in Directory.GetFiles(Path.Combine(Paths.ExeDir, "Exhibition")))
            {
                File.Copy(f, Path.Combine(Exhibition, Path.GetFileName(f)));
            }
            string server = "http://127.0.0.1:" + apiPort;
            File.WriteAllText(Path.Combine(Exhibition, "version.json"), File.ReadAllText(Path.Combine(Exhibition, "version.json")).Replace("https://vr.vendor.example", server));
            WriteIni(new[] { "server=" + server, "Background_Loading=ON", "smtp_host=localhost", "smtp_user=support", "smtp_password=YOUR_SMTP_PASSWORD" }.Concat(iniLines).ToArray());
            File.Copy(Path.Combine(Paths.Stubs, "7za.exe"), Path.Combine(Paths.ExeDir, "7za.exe"), true);
            Program.m_targetPath = Root;
            Program.m_auth = null;
            Program.m_exhibition_id = null;
            Program.m_hall_id = null;
            Program.m_downloadFilesList.Clear();
            File.Delete(Path.Combine(Paths.Home, "VirtualExhibition.log"));
        }

        public static void WriteIni(params string[] lines)
        {
            File.WriteAllText(Path.Combine(Paths.ExeDir, "VR_Start.ini"), "[setting]\r\n" + string.Join("\r\n", lines) + "\r\n");
        }

        public string File_(string name) => Path.Combine(Exhibition, name);

        public JObject Json(string name) => JObject.Parse(File.ReadAllText(File_(name)));

        public void WriteJson(string name, object json) => File.WriteAllText(File_(name), json is string s ? s : JObject.FromObject(json).ToString());

        /// <summary>
        /// Marks the app as installed at that version, so FormVRStart offers no update.
        /// </summary>
        public void Install(string version)
        {
            JObject v = Json("version.json");
            v["version"] = version;
            WriteJson("version.json", v);
            File.Copy(Path.Combine(Paths.Stubs, "VirtualExhibition.exe"), File_("VirtualExhibition.exe"), true);
        }

        public void Dispose()
        {
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// A stand-in server of stubs/ in its own process, stopped with the test.
    /// </summary>
    sealed class StandIn : IDisposable
    {
        private readonly Process m_process;
        public readonly string WorkDir = Paths.NewTemp();

        public StandIn(string script, int port, params string[] args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("python3", "\"" + Path.Combine(Paths.Stubs, script) + "\" --workdir \"" + WorkDir + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")));
            psi.UseShellExecute = false;
            psi.RedirectStandardError = true;
            psi.RedirectStandardOutput = true;
            m_process = Process.Start(psi);
            Stopwatch sw = Stopwatch.StartNew();
            while (true)
            {
                try
                {
                    using (TcpClient c = new TcpClient("127.0.0.1", port)) { return; }
                }
                catch (SocketException)
                {
                    if (m_process.HasExited || sw.ElapsedMilliseconds > 30000)
                    {
                        throw new Exception(script + " did not start: " + m_process.StandardError.ReadToEnd());
                    }
                    Thread.Sleep(100);
                }
            }
        }

        public string[] Log(string name)
        {
            string path = Path.Combine(WorkDir, name);
            return File.Exists(path) ? File.ReadAllLines(path) : new string[0];
        }

        public void Dispose()
        {
            try { m_process.Kill(); m_process.WaitForExit(5000); } catch (InvalidOperationException) { }
            try { Directory.Delete(WorkDir, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// The API stand-in on a free port, shared by a test class; each test makes its Dist with Port.
    /// </summary>
    public sealed class ApiServer : IDisposable
    {
        public readonly int Port = Paths.FreePort();
        internal readonly StandIn Server;

        public ApiServer() : this(Path.Combine(Paths.Stubs, "api_data.json"))
        {
        }

        internal ApiServer(string data)
        {
            string ini = Path.Combine(Paths.NewTemp(), "VR_Start.ini");
            File.WriteAllText(ini, "[setting]\r\nserver=http://127.0.0.1:" + Port + "\r\n");
            Server = new StandIn("api_server.py", Port, "--ini", ini, "--data", data);
        }

        public string[] Requests() => Server.Log("requests.log");

        public void Dispose() => Server.Dispose();
    }

    /// <summary>
    /// A thread that runs a message loop, as the program's UI thread does, shared by the tests
    /// (Mono does not end a second thread's loop once a first one has ended). The test drives it
    /// from outside: Post starts something that may open a modal dialog, the Wait methods wait for
    /// what appears, and message boxes are read and answered. Dispose closes what the test left.
    /// </summary>
    sealed class Ui : IDisposable
    {
        private static Thread s_thread;
        private static Control s_marshal;
        private static readonly List<Exception> s_errors = new List<Exception>();
        private readonly HashSet<Form> m_seen = new HashSet<Form>();

        public Ui()
        {
            lock (s_errors) s_errors.Clear();
            if (s_thread != null && s_thread.IsAlive)
            {
                return;
            }
            ManualResetEvent ready = new ManualResetEvent(false);
            s_thread = new Thread(() =>
            {
                Application.ThreadException += (s, e) => { lock (s_errors) s_errors.Add(e.Exception); };
                s_marshal = new Control();
                s_marshal.CreateControl();
                ready.Set();
                Application.Run();
            });
            s_thread.SetApartmentState(ApartmentState.STA);
            s_thread.IsBackground = true;
            s_thread.Start();
            ready.WaitOne();
        }

        private void Check()
        {
            lock (s_errors)
            {
                if (s_errors.Count > 0)
                {
                    Exception e = s_errors[0];
                    s_errors.Clear();
                    throw new Exception("UI thread: " + e.Message, e);
                }
            }
        }

        public T Call<T>(Func<T> f)
        {
            Check();
            return (T)s_marshal.Invoke(f);
        }

        public void Call(Action a) => Call(() => { a(); return 0; });

        public void Post(Action a)
        {
            Check();
            s_marshal.BeginInvoke(a);
        }

        /// <summary>
        /// Shows a form of the program as its caller would (a main window, or a dialog) and waits
        /// until it is visible.
        /// </summary>
        public T Show<T>(Func<T> make, bool dialog = false) where T : Form
        {
            Post(() =>
            {
                T f = make();
                if (dialog) f.ShowDialog(); else f.Show();
            });
            return WaitForm<T>();
        }

        public static void Until(Func<bool> condition, string what, int timeoutMs = 30000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!condition())
            {
                if (sw.ElapsedMilliseconds > timeoutMs)
                {
                    throw new TimeoutException("timed out waiting for " + what);
                }
                Thread.Sleep(30);
            }
        }

        private Form FindNew(Func<Form, bool> match)
        {
            return Call(() =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.Visible && !m_seen.Contains(f) && match(f))
                    {
                        m_seen.Add(f);
                        return f;
                    }
                }
                return null;
            });
        }

        /// <summary>
        /// Waits for a form that has not been waited for before.
        /// </summary>
        public T WaitForm<T>(int timeoutMs = 30000) where T : Form
        {
            Form found = null;
            Until(() => (found = FindNew(f => f is T)) != null, typeof(T).Name, timeoutMs);
            return (T)found;
        }

        public bool IsOpen<T>() where T : Form => Call(() => Application.OpenForms.OfType<T>().Any(f => f.Visible));

        private static bool IsMessageBox(Form f) => f.GetType().Name == "MessageBoxForm";

        /// <summary>
        /// Waits for the next message box, answers it and returns its text.
        /// </summary>
        public string Message(DialogResult answer = DialogResult.OK, int timeoutMs = 30000)
        {
            Form box = null;
            Until(() => (box = FindNew(IsMessageBox)) != null, "a message box", timeoutMs);
            string text = Call(() => (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
            Post(() => box.DialogResult = answer);
            return text;
        }

        public bool AnyMessage() => Call(() => Application.OpenForms.Cast<Form>().Any(f => IsMessageBox(f) && !m_seen.Contains(f)));

        public void WaitClosed(Form f, int timeoutMs = 30000) => Until(() => Call(() => f.IsDisposed || !f.Visible), f.GetType().Name + " to close", timeoutMs);

        /// <summary>
        /// Reports what went wrong on the UI thread during the test, then closes what the test
        /// left open, the innermost modal dialog first, as a user would.
        /// </summary>
        public void Dispose()
        {
            try
            {
                Check();
            }
            finally
            {
                Stopwatch sw = Stopwatch.StartNew();
                while (s_thread.IsAlive && sw.ElapsedMilliseconds < 10000)
                {
                    Form top = (Form)s_marshal.Invoke(new Func<Form>(() => Application.OpenForms.Cast<Form>().LastOrDefault()));
                    if (top == null)
                    {
                        break;
                    }
                    s_marshal.BeginInvoke(new Action(() =>
                    {
                        if (top.Modal) top.DialogResult = DialogResult.Cancel; else top.Dispose();
                    }));
                    Thread.Sleep(50);
                }
                lock (s_errors) s_errors.Clear();
            }
        }

        /// <summary>
        /// A control, field or private member of a form, by its name in the designer or the code.
        /// </summary>
        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Calls an event handler of a form as its control would.
        /// </summary>
        public static object Invoke(object o, string method, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            if (args.Length == 0 && m.GetParameters().Length == 2)
            {
                args = new object[] { null, EventArgs.Empty };
            }
            return m.Invoke(o, args);
        }
    }

    /// <summary>
    /// Direct calls into the Windows stand-in, to set up or read its state.
    /// </summary>
    static class Native
    {
        [DllImport("winmm.dll", CharSet = CharSet.Auto)]
        public static extern int mciSendString(string command, System.Text.StringBuilder buffer, int bufferSize, IntPtr hwndCallback);

        [DllImport("powrprof.dll")]
        private static extern uint PowerSetActiveScheme(IntPtr UserRootPowerKey, ref Guid SchemeGuid);

        public static readonly Guid Balanced = new Guid("381b4222-f694-41f0-9685-ff5bb260df2e");

        public static void SetScheme(Guid g) => Assert.Equal(0u, PowerSetActiveScheme(IntPtr.Zero, ref g));

        public static string Mci(string command)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(256);
            mciSendString(command, sb, sb.Capacity, IntPtr.Zero);
            return sb.ToString();
        }

        public static void Adapter(string name) => Environment.SetEnvironmentVariable("VR_STUB_DISPLAY_ADAPTER", name);
    }
}
