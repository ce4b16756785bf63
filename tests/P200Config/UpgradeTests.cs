using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// Issue 7: device upgrade (menu 设备升级, tab 升级设备) against the device stand-in and its bootloader.
public class UpgradeTests : IClassFixture<P200Fixture>, IDisposable
{
    readonly P200Fixture f;
    readonly string file = Path.GetTempFileName(), image = Path.GetTempFileName();
    public UpgradeTests(P200Fixture f) { this.f = f; }

    public void Dispose() { File.Delete(file); File.Delete(image); f.NoErrors(); }

    // P211 with the port open and config mode entered (which unlocks the tabs), then 设备升级
    void UpgradeTab()
    {
        f.Reset();
        f.Start("radioButton2");
        f.Config();
        f.Click("设备升级ToolStripMenuItem");
    }

    static IEnumerable<Control> All(Control c) { return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))); }

    [Fact]
    public void Menu_shows_the_upgrade_tab_and_choosing_a_program_fills_the_path()
    {
        UpgradeTab();
        Assert.Equal("tabPage12", f.Ui(() => f.Get<TabControl>("tabControl1").SelectedTab.Name));
        // Mono's file dialog opens on the desktop folder and stops at a message box when it is missing (a new machine)
        Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
        f.ClickAsync("button1");
        Form d = f.Dialog();
        f.Ui(() =>
        {
            All(d).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            ((Button)d.AcceptButton).PerformClick();
        });
        Assert.True(P200Fixture.Until(() => f.Text("pathTextBox") == file, 5000), f.Text("pathTextBox"));
    }

    [Fact]
    public void Download_sends_the_file_to_the_bootloader_after_a_power_cycle()
    {
        var data = new byte[5000];
        new Random(7).NextBytes(data);
        File.WriteAllBytes(file, data);
        File.Delete(image);
        UpgradeTab();
        f.Set("pathTextBox", file);
        f.Click("downloadButton");
        Assert.False(f.Ui(() => f.Get<Button>("downloadButton").Enabled));
        // power-cycle: the device restarts in its bootloader
        f.Restart("--boot=" + image);
        Assert.True(f.WaitLog("程序下载成功", 20000), f.Log + f.DeviceLog);
        Assert.Equal(100, f.Ui(() => f.Get<ProgressBar>("DownloadProgressBar").Value));
        Assert.Equal(data, File.ReadAllBytes(image));
        Assert.True(f.Ui(() => f.Get<Button>("downloadButton").Enabled));
    }

    [Fact]
    public void Download_without_a_file_or_with_the_port_closed_shows_a_message_and_sends_nothing()
    {
        UpgradeTab();
        string before = f.DeviceLog;
        f.Set("pathTextBox", "");
        f.ClickAsync("downloadButton");
        f.Close(f.Dialog());
        Assert.True(f.WaitLog("请先选择要下载的程序"), f.Log);
        f.Set("pathTextBox", file);
        f.Click("打开关闭button");
        f.ClickAsync("downloadButton");
        f.Close(f.Dialog());
        Assert.True(f.WaitLog("请先打开串口"), f.Log);
        Assert.Equal(before, f.DeviceLog);
        Assert.True(f.Ui(() => f.Get<Button>("downloadButton").Enabled));
    }

    [Fact]
    public void Factory_reset_sets_com1_back_to_115200_8_none_1()
    {
        UpgradeTab();
        f.ClearLog();
        f.Set("Send_Msg_textBox", "AT+MDCIPR=1,9600,7,EVEN,2");
        f.Click("Send_AT_order_button");
        Assert.True(f.WaitLog("OK"), f.Log);
        f.Ui(() => { f.Get<ComboBox>("波特率comboBox1").Text = "9600"; f.Get<ComboBox>("数据位comboBox1").Text = "7"; f.Get<ComboBox>("停止位comboBox1").Text = "2"; f.Get<ComboBox>("校验位comboBox1").SelectedIndex = 2; });
        f.Click("恢复出厂button");
        Assert.True(P200Fixture.Until(() => f.DeviceLog.Contains("<< AT+MDCIPR=1,115200,8,NONE,1   >> OK"), 5000), f.DeviceLog);
        Assert.Equal("115200|8|1|None(无)", f.Ui(() => string.Join("|", new[] { "波特率comboBox1", "数据位comboBox1", "停止位comboBox1", "校验位comboBox1" }.Select(n => f.Get<ComboBox>(n).Text))));
        f.Fetch();
        Assert.Contains("COM1_PACK:115200,8,NONE,1", f.Log);
    }

    // the sender's rules the download rests on: a NAKed block goes out again unchanged, a NAKed EOT is
    // repeated, and a receiver that keeps NAKing ends the send with a failure after bounded retries
    [Fact]
    public async System.Threading.Tasks.Task Ymodem_resends_a_NAKed_block_and_gives_up_on_a_receiver_that_always_NAKs()
    {
        var data = new byte[1500];
        new Random(3).NextBytes(data);
        File.WriteAllBytes(file, data);
        var socat = Process.Start("socat", "pty,raw,echo=0,link=/tmp/ymodem-a pty,raw,echo=0,link=/tmp/ymodem-b");
        try
        {
            P200Fixture.Until(() => File.Exists("/tmp/ymodem-a") && File.Exists("/tmp/ymodem-b"), 5000);
            using (var port = new SerialPort("/tmp/ymodem-a", 115200))
            using (var rx = new FileStream("/tmp/ymodem-b", FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            {
                port.Open();
                var ymodem = new Ymodemu.Ymodem(port) { ReplyTimeout = 500 };
                Func<int, byte[]> read = n =>
                {
                    var b = new byte[n];
                    for (int got = 0, r; got < n; got += r) if ((r = rx.Read(b, got, n - got)) <= 0) throw new EndOfStreamException();
                    return b;
                };
                Action<byte[]> write = b => { rx.Flush(); rx.Write(b, 0, b.Length); rx.Flush(); };
                bool ok = true;
                // the receiver's side, bounded in time (a sender that stops would leave a read waiting)
                var receiver = System.Threading.Tasks.Task.Run(() =>
                {
                    var sender = new System.Threading.Thread(() => ok = ymodem.Send(file));
                    sender.Start();
                    write(new byte[] { 0x43 });
                    Assert.StartsWith(Path.GetFileName(file) + "\01500\0", System.Text.Encoding.ASCII.GetString(read(133), 3, 128));
                    write(new byte[] { 0x06, 0x43 });
                    byte[] first = read(1029);
                    write(new byte[] { 0x15 });
                    Assert.Equal(first, read(1029));
                    write(new byte[] { 0x06 });
                    byte[] last = read(1029);
                    Assert.Equal(data.Skip(1024), last.Skip(3).Take(476));
                    Assert.All(last.Skip(3 + 476).Take(1024 - 476), b => Assert.Equal(0x1A, b));
                    write(new byte[] { 0x06 });
                    Assert.Equal(new byte[] { 0x04 }, read(1));
                    write(new byte[] { 0x15 });
                    Assert.Equal(new byte[] { 0x04 }, read(1));
                    write(new byte[] { 0x06, 0x43 });
                    Assert.Equal(new byte[] { 0x01, 0x00, 0xFF }, read(133).Take(3));
                    write(new byte[] { 0x06 });
                    Assert.True(sender.Join(5000) && ok);

                    sender = new System.Threading.Thread(() => ok = ymodem.Send(file));
                    sender.Start();
                    write(new byte[] { 0x43 });
                    for (int i = 0; i < 10; i++) { read(133); write(new byte[] { 0x15 }); }
                    Assert.True(sender.Join(5000));
                    Assert.False(ok);
                });
                Assert.Same(receiver, await System.Threading.Tasks.Task.WhenAny(receiver, System.Threading.Tasks.Task.Delay(20000)));
                await receiver;
            }
        }
        finally
        {
            Process.Start("kill", socat.Id.ToString()).WaitForExit();
            socat.WaitForExit(5000);
        }
    }
}
