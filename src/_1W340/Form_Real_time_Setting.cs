using System;
using System.Windows.Forms;
using _1W340.Properties;

namespace _1W340
{
    /// <summary>
    /// Real-time view settings: IsOneForm (all devices in one table instead of one window per
    /// device) and IsAll (show the large data tiles when the main window is minimized). The
    /// windows are built when the devices load, so the change applies after a restart.
    /// </summary>
    public partial class Form_Real_time_Setting : Form
    {
        public MainForm mainform;

        public Form_Real_time_Setting()
        {
            InitializeComponent();
            if (Settings.Default.Language)
            {
                this.Text = "Real-time view settings";
                ckbIsOneForm.Text = "Show all devices in one table";
                ckbIsAll.Text = "Show large data tiles when the main window is minimized";
                btnSave.Text = "Save";
            }
            ckbIsOneForm.Checked = Settings.Default.IsOneForm;
            ckbIsAll.Checked = Settings.Default.IsAll;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Settings.Default.IsOneForm = ckbIsOneForm.Checked;
            Settings.Default.IsAll = ckbIsAll.Checked;
            Settings.Default.Save();
            if (Settings.Default.Language)
                MessageBox.Show("Success! Please re-open the software to take effect.");
            else
                MessageBox.Show("成功！请重新打开软件即可生效。");
        }
    }
}
