using System;
using System.Windows.Forms;
using _1W340.Properties;

namespace _1W340
{
    /// <summary>
    /// Switches the three data modules on or off: real-time data (RealtimedataModel), log
    /// (LogModel) and real-time curve (RealCurveModel). The polling code in MainForm reads these
    /// settings on every pass, and ChangMainFrom shows or hides the matching main-window menus.
    /// </summary>
    public partial class Model_Settings : Form
    {
        public MainForm mainForm;

        public Model_Settings()
        {
            InitializeComponent();
            if (Settings.Default.Language)
            {
                this.Text = "Module settings";
                groupBox1.Text = "Modules";
                ckbRealtimedata.Text = "Real-time data";
                ckbLog.Text = "Log";
                ckbRealCurve.Text = "Real-time curve";
                btnSave.Text = "Save";
            }
            ckbRealtimedata.Checked = Settings.Default.RealtimedataModel;
            ckbLog.Checked = Settings.Default.LogModel;
            ckbRealCurve.Checked = Settings.Default.RealCurveModel;
        }

        /// <summary>
        /// Shows the real-time, log and curve menus of the main window only for the modules that
        /// are switched on. Called from MainForm_Load and after saving.
        /// </summary>
        public static void ChangMainFrom(MainForm mainForm)
        {
            mainForm.tsmshi.Visible = Settings.Default.RealtimedataModel;
            mainForm.tsmlogin.Visible = Settings.Default.LogModel;
            mainForm.tsmcurr.Visible = Settings.Default.RealCurveModel;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Settings.Default.RealtimedataModel = ckbRealtimedata.Checked;
            Settings.Default.LogModel = ckbLog.Checked;
            Settings.Default.RealCurveModel = ckbRealCurve.Checked;
            Settings.Default.Save();
            ChangMainFrom(mainForm);
            if (Settings.Default.Language)
                MessageBox.Show("Set successfully!");
            else
                MessageBox.Show("设置成功!");
        }
    }
}
