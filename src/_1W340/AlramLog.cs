using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using _1W340.Properties;

namespace _1W340
{
    /// <summary>
    /// 告警日志: shows the AlarmLog.txt files written by CSVDemo (WriteTxt, writeAlarm, writeOff).
    /// </summary>
    public partial class AlramLog : Form
    {
        public AlramLog()
        {
            InitializeComponent();
        }

        private void AlramLog_Load(object sender, EventArgs e)
        {
            if (!Settings.Default.Language)
            {
                this.Text = "告警日志";
                btnRefresh.Text = "刷新";
            }
            LoadLog();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadLog();
        }

        /// <summary>
        /// 读取告警日志. The paths are built exactly as CSVDemo builds them. With the default
        /// FilePath both are the same file, so a text already shown is not shown again.
        /// </summary>
        private void LoadLog()
        {
            string[] files = new string[]
            {
                Settings.Default.FilePath + "\\AlarmLog.txt",
                System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\ObtaFen\\1W340 V4.9.4\\Data\\AlarmLog.txt"
            };
            StringBuilder sb = new StringBuilder();
            string first = null;
            foreach (string file in files)
            {
                if (!File.Exists(file))
                    continue;
                string text = File.ReadAllText(file, Encoding.Default);
                if (text == first)
                    continue;
                first = text;
                sb.Append("[" + file + "]" + Environment.NewLine);
                sb.Append(text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine));
                sb.Append(Environment.NewLine);
            }
            if (sb.Length == 0)
                sb.Append(Settings.Default.Language ? "No alarm log." : "没有告警日志.");
            txtLog.Text = sb.ToString();
        }
    }
}
