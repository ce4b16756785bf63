using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// Issue 3: the core session of P200Config against the device stand-in.
public class CoreTests : IClassFixture<P200Fixture>
{
    readonly P200Fixture f;
    public CoreTests(P200Fixture f) { this.f = f; }

    string[] Tabs() { return f.Ui(() => f.Get<TabControl>("tabControl1").TabPages.Cast<TabPage>().Select(p => p.Name).ToArray()); }

    [Fact]
    public void Start_shows_only_mode_selection_and_each_model_its_tabs_status_and_commands()
    {
        f.Reset();
        Assert.Equal(new[] { "tabPage7" }, Tabs());
        f.ClickAsync("mode_sure_button");
        Form d = f.Dialog();
        Assert.Contains("请选择一种设备模式", MessageText(d));
        f.Close(d);
        var models = new[] {
            new { Radio = "radioButton1", Menu = "dTU模块ToolStripMenuItem", Name = "P222(NBIoT+GPS)", Tabs = "11 5 1 2 6", Orders = 15 },
            new { Radio = "radioButton3", Menu = "mC8616ToolStripMenuItem", Name = "P212(GPRS+GPS)", Tabs = "11 5 1 2 6 3", Orders = 15 },
            new { Radio = "radioButton2", Menu = "p211双485ToolStripMenuItem", Name = "P211(GPRS)", Tabs = "11 5 1 2 3", Orders = 12 },
            new { Radio = "radioButton5", Menu = "p4014GToolStripMenuItem", Name = "P401(4G", Tabs = "11 5 1 2 3 13", Orders = 15 },
            new { Radio = "radioButton4", Menu = "p231ToolStripMenuItem", Name = "P221(NBIoT)", Tabs = "11 5 1 2", Orders = 12 },
            new { Radio = "radioButton6", Menu = "p241ToolStripMenuItem", Name = "P241(WiFi)", Tabs = "11 8 5 1 2", Orders = 14 },
            new { Radio = "radioButton7", Menu = "p231LoraToolStripMenuItem", Name = "P231(LoRa)", Tabs = "11 9", Orders = 7 },
            new { Radio = "radioButton8", Menu = "p251ToolStripMenuItem", Name = "P251(网口)", Tabs = "11 5 1 2 10", Orders = 13 } };
        foreach (var m in models)
        {
            f.Reset();
            f.Click(m.Radio);
            f.Click("mode_sure_button");
            Assert.Equal(m.Tabs.Split(' ').Select(n => "tabPage" + n), Tabs());
            Assert.Contains(m.Name, f.Text("statusStrip1") + f.Ui(() => f.Get<ToolStripStatusLabel>("toolStripStatusLabel1").Text));
            Assert.Equal(m.Orders, f.Ui(() => f.Get<ComboBox>("order_comboBox").Items.Count));
        }
        // from the menu, after P251: each entry switches model, tabs and status
        foreach (var m in models)
        {
            f.Click(m.Menu);
            Assert.Equal(m.Tabs.Split(' ').Select(n => "tabPage" + n), Tabs());
            Assert.Contains(m.Name, f.Ui(() => f.Get<ToolStripStatusLabel>("toolStripStatusLabel1").Text));
            Assert.True(f.Ui(() => ((ToolStripMenuItem)f.Get<object>(m.Menu)).Checked));
        }
    }

    static string MessageText(Form d)
    {
        return d.Text + "|" + string.Join("|", d.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
            .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(d)));
    }
}
