using System;
using System.Windows.Forms;
using _1W340.Properties;

namespace _1W340
{
    /// <summary>
    /// 报警窗口 behind MainForm.fl: a list of alarm lines; removeAlarm clears it.
    /// </summary>
    public partial class frmLog : Form
    {
        public frmLog()
        {
            InitializeComponent();
        }

        private void frmLog_Load(object sender, EventArgs e)
        {
            if (!Settings.Default.Language)
            {
                this.Text = "报警";
            }
        }

        /// <summary>
        /// 清除报警
        /// </summary>
        public void removeAlarm()
        {
            lstAlarm.Items.Clear();
        }
    }
}
