using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Ymodemu;

namespace P200Config
{
    public partial class Form1 : Form
    {
        private void 设备升级ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabPage12.Parent = this.tabControl1;
            tabControl1.SelectedTab = tabPage12;
        }

        private void 恢复出厂button_Click(object sender, EventArgs e)
        {
            Serial_Port.Write("AT+MDCIPR=1,115200,8,NONE,1" + "\r\n");
            config_infor_display("波特率恢复出厂配置");
            config_infor_display("AT+MDCIPR=1,115200,8,NONE,1" + "\r\n");
            波特率comboBox1.Text = "115200";
            数据位comboBox1.Text = "8";
            停止位comboBox1.Text = "1";
            校验位comboBox1.SelectedIndex = 0;
        }

        private void button3_Click_1(object sender, EventArgs e)  //开始下载
        {
            if (!File.Exists(pathTextBox.Text))
            {
                MessageBox.Show("请先选择程序！");
                config_infor_display("请先选择要下载的程序！");
            }
            else if (!Serial_Port.IsOpen)
            {
                MessageBox.Show("请先打开串口！");
                config_infor_display("请先打开串口！");
            }
            else
            {
                string path = pathTextBox.Text;
                Ymodem ymodem = new Ymodem(Serial_Port);
                ymodem.Progress += (sent, total) => BeginInvoke(new Action(() => DownloadProgressBar.Value = sent * 100 / total));
                DownloadProgressBar.Value = 0;
                downloadButton.Enabled = false;
                config_infor_display("开始下载，请重新给模块上电");
                //下载期间由 YModem 读取串口，接收处理函数暂时摘下
                Serial_Port.DataReceived -= serial_port_receive_data;
                new Thread(() =>
                {
                    string result;
                    try
                    {
                        result = ymodem.Send(path) ? "程序下载成功！" : "程序下载失败！";
                    }
                    catch (Exception ex)
                    {
                        result = "程序下载失败！" + ex.Message;
                    }
                    BeginInvoke(new Action(() =>
                    {
                        Serial_Port.DataReceived += serial_port_receive_data;
                        downloadButton.Enabled = true;
                        config_infor_display(result);
                    }));
                }) { IsBackground = true }.Start();
            }
        }

        private void button1_Click_1(object sender, EventArgs e)  //选择程序
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = "选择程序";
            dialog.Filter = "程序文件(*.bin)|*.bin|所有文件(*.*)|*.*";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                pathTextBox.Text = dialog.FileName;
            }
        }
    }
}
