using System;
using System.Windows.Forms;

namespace _1W340
{
    /// <summary>
    /// Start-up dialog shown modally from MainForm_Load. The choice is stored in the static
    /// MainForm.isLoad, which MainForm_Load reads after ShowDialog returns. Closing the dialog
    /// without a choice keeps the default (true, load the saved devices).
    /// </summary>
    public partial class ShowForm : Form
    {
        public MainForm mainForm;

        public ShowForm()
        {
            InitializeComponent();
            if (Properties.Settings.Default.Language)
            {
                this.Text = "Start";
                label1.Text = "Please choose how to start:";
                btnLoad.Text = "Load saved devices";
                btnSearch.Text = "Search devices";
            }
        }

        private void ShowForm_Load(object sender, EventArgs e)
        {
            this.Icon = mainForm.Icon;
        }

        /// <summary>
        /// 加载已保存的设备
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            MainForm.isLoad = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 搜索设备
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            MainForm.isLoad = false;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
