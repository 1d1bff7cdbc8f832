using System;
using System.Windows.Forms;

namespace _1W340
{
    /// <summary>
    /// Notice for the timed restart. It shows the configured RestartTime and hides itself after
    /// ShowSeconds seconds; i counts the seconds it has been visible. The callers show it again
    /// with Show() and reset i to 0. The restart itself is done by MainForm.timer2_Tick.
    /// </summary>
    public partial class ShowTimeForm : Form
    {
        public int i = 0;
        private const int ShowSeconds = 10;

        public ShowTimeForm()
        {
            InitializeComponent();
            ShowText();
        }

        private void ShowText()
        {
            if (Properties.Settings.Default.Language)
            {
                this.Text = "Timed restart";
                label1.Text = "The program restarts automatically every day at " + Properties.Settings.Default.RestartTime;
                label2.Text = "This window closes in " + (ShowSeconds - i).ToString() + " s";
            }
            else
            {
                this.Text = "定时重启";
                label1.Text = "程序将于每天 " + Properties.Settings.Default.RestartTime + " 自动重启";
                label2.Text = "本窗口 " + (ShowSeconds - i).ToString() + " 秒后关闭";
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!this.Visible) return;
            i++;
            if (i >= ShowSeconds)
            {
                this.Hide();
            }
            else
            {
                ShowText();
            }
        }
    }
}
