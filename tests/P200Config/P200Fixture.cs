// Shared fixture of the P200Config tests. Use: `public class XTests : IClassFixture<P200Fixture>`
// with a constructor taking the fixture. Each test class gets a socat pty pair (tool end $P200_PORT,
// default /dev/ttyUSB0; device end $P200_LINK, default /tmp/dtu) and a shared STA thread that runs
// the WinForms loop (X display of xvfb-run), with SerialHost's serial patches applied in this process.
//   Reset(password)       each test starts here: the device stand-in (stubs/DtuDevice) restarted with
//                         fresh settings ("" = no password) and a new Form1 shown, as at the program's start
//   Start(radio)          choose a model (radio button + 确定) and open the port at 115200
//   Config()              进入配置模式 (device without password), waits for the unlocked buttons
//   Click(name)           click a button/radio/menu item by its field name (its tab is selected first);
//                         ClickAsync(name) does not wait (for clicks that open a modal dialog)
//   Get<T>(name), Ui(...) read a field of Form1 / run code on the UI thread; Set(name, text) sets Text
//   ClearLog(), WaitLog(text) the log box (配置信息textBox1): wait until it shows text (false on timeout)
//   Fetch()               获取当前配置, waits until the whole dump is parsed
//   Dialog(), Close(d)    the open MessageBox / Form2 (waits for it), and closing it; Password(text) answers Form2
//   DeviceLog             what the device received and answered ("<< cmd   >> reply" lines)
//   NoErrors()            where each test ends (its class's Dispose): fails it if a Form1 handler threw
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using P200Config;

public class P200Fixture : IDisposable
{
    public static readonly string Port = Environment.GetEnvironmentVariable("P200_PORT") ?? "/dev/ttyUSB0";
    public static readonly string Link = Environment.GetEnvironmentVariable("P200_LINK") ?? "/tmp/dtu";
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
    static Control ui;
    public static readonly System.Collections.Generic.List<Exception> Errors = new System.Collections.Generic.List<Exception>();
    readonly Process socat;
    Process device;
    readonly StringBuilder deviceLog = new StringBuilder();
    public Form1 Form;

    public P200Fixture()
    {
        SerialHost.SerialPatches.Apply();
        socat = Run("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + Link);
        Until(() => File.Exists(Port) && File.Exists(Link), 5000);
        lock (typeof(P200Fixture))
            if (ui == null)
            {
                var ready = new ManualResetEvent(false);
                var t = new Thread(() =>
                {
                    // an exception in a handler goes to Errors instead of Mono's modal exception dialog
                    Application.ThreadException += (s, e) => { lock (Errors) Errors.Add(e.Exception); };
                    var c = new Control();
                    c.CreateControl();
                    ui = c;
                    ready.Set();
                    Application.Run();
                });
                t.SetApartmentState(ApartmentState.STA);
                t.IsBackground = true;
                t.Start();
                ready.WaitOne();
            }
    }

    public void Reset(string password = "")
    {
        if (Form != null) CloseForm();
        Restart(password);
        Form = Ui(() =>
        {
            var f = new Form1();
            // closing the window ends the process (Form1_FormClosed): not in a test host
            f.FormClosed -= (FormClosedEventHandler)Delegate.CreateDelegate(typeof(FormClosedEventHandler), f, typeof(Form1).GetMethod("Form1_FormClosed", Any));
            f.Show();
            return f;
        });
        Ui(() => Application.DoEvents());
    }

    public string DeviceLog { get { lock (deviceLog) return deviceLog.ToString(); } }

    // (re)starts the device stand-in with its extra arguments: a password, or --boot=<image> (power-cycle into the bootloader)
    public void Restart(string args)
    {
        if (device != null) { device.Kill(); device.WaitForExit(); }
        lock (deviceLog) deviceLog.Clear();
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DtuDevice.exe");
        device = Run("mono", exe + " " + Link + (args == "" ? "" : " " + args));
        device.OutputDataReceived += (s, e) => { if (e.Data != null) lock (deviceLog) deviceLog.AppendLine(e.Data); };
        device.BeginOutputReadLine();
        Until(() => DeviceLog.Contains("DTU device on"), 10000);
    }

    public void Start(string radio)
    {
        Click(radio);
        Click("mode_sure_button");
        Set("串口号comboBox1", Port);
        Set("波特率comboBox1", "115200");
        Click("打开关闭button");
    }

    // 进入配置模式 on a device without password: waits for the device's OK to unlock the config buttons
    public void Config()
    {
        Click("进入配置模式button");
        if (!Until(() => Ui(() => Get<Button>("获取当前配置button").Enabled), 5000))
            throw new TimeoutException("config mode not entered: " + Log);
    }

    public T Ui<T>(Func<T> f)
    {
        if (!ui.InvokeRequired) return f();
        IAsyncResult r = ui.BeginInvoke(f);
        if (!r.AsyncWaitHandle.WaitOne(20000)) throw new TimeoutException("UI thread busy (a modal dialog open?)");
        return (T)ui.EndInvoke(r);
    }
    public void Ui(Action a) { Ui(() => { a(); return 0; }); }
    public T Get<T>(string name) { return Ui(() => (T)typeof(Form1).GetField(name, Any).GetValue(Form)); }
    public string Text(string name) { return Ui(() => Get<Control>(name).Text); }
    public void Set(string name, string text) { Ui(() => Get<Control>(name).Text = text); }

    public void Click(string name) { Ui(() => Press(name)); }
    // Mono keeps an exception of a BeginInvoke for an EndInvoke nobody calls: it goes to Errors instead
    public void ClickAsync(string name) { ui.BeginInvoke((Action)(() => { try { Press(name); } catch (Exception e) { lock (Errors) Errors.Add(e); } })); }

    void Press(string name)
    {
        object c = typeof(Form1).GetField(name, Any).GetValue(Form);
        if (c is ToolStripItem) { ((ToolStripItem)c).PerformClick(); return; }
        for (Control p = ((Control)c).Parent; p != null; p = p.Parent)
            if (p is TabPage && p.Parent is TabControl) ((TabControl)p.Parent).SelectedTab = (TabPage)p;
        if (c is RadioButton) ((RadioButton)c).PerformClick();
        else ((Button)c).PerformClick();
    }

    public void ClearLog() { Ui(() => Get<RichTextBox>("配置信息textBox1").Clear()); }
    public string Log { get { return Text("配置信息textBox1"); } }
    public bool WaitLog(string text, int ms = 5000) { return Until(() => Log.Contains(text), ms); }

    public void Fetch()
    {
        ClearLog();
        Click("获取当前配置button");
        if (!WaitLog(Get<int>("devicemodel") == 6 ? "模块唤醒间隔" : "无线路由密码为"))
            throw new TimeoutException("no dump parsed: " + Log);
    }

    public Form Dialog(int ms = 5000)
    {
        Form d = null;
        Until(() => (d = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Form && f.Visible)) != null, ms);
        return d;
    }

    public void Close(Form d) { Ui(() => d.Close()); Until(() => !Application.OpenForms.Cast<Form>().Contains(d), 5000); }

    public void Password(string text)
    {
        Form d = Dialog();
        Ui(() =>
        {
            ((TextBox)typeof(Form2).GetField("textBox1", Any).GetValue(d)).Text = text;
            ((Button)typeof(Form2).GetField("button1", Any).GetValue(d)).PerformClick();
        });
        Until(() => !Application.OpenForms.Cast<Form>().Contains(d), 5000);
    }

    public void NoErrors()
    {
        Ui(() => Application.DoEvents());
        Exception[] e;
        lock (Errors) { e = Errors.ToArray(); Errors.Clear(); }
        Xunit.Assert.True(e.Length == 0, "a Form1 handler threw:\n" + string.Join("\n", e.Select(x => x.ToString())));
    }

    public static bool Until(Func<bool> done, int ms)
    {
        var sw = Stopwatch.StartNew();
        while (!done())
        {
            if (sw.ElapsedMilliseconds > ms) return false;
            Thread.Sleep(50);
        }
        return true;
    }

    static Process Run(string file, string args)
    {
        return Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true });
    }

    void CloseForm()
    {
        foreach (Form d in Application.OpenForms.Cast<Form>().Where(f => f != Form).ToArray()) Close(d);
        Ui(() => { Get<System.IO.Ports.SerialPort>("Serial_Port").Close(); Form.Dispose(); });
        Form = null;
    }

    public void Dispose()
    {
        if (Form != null) CloseForm();
        if (device != null) { device.Kill(); device.WaitForExit(); }
        Process.Start("kill", socat.Id.ToString()).WaitForExit();   // SIGTERM: socat removes its links
        socat.WaitForExit(5000);
    }
}
