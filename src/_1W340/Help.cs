using System;
using System.Windows.Forms;

namespace _1W340
{
    /// <summary>
    /// Help window, opened as an MDI child from the Help menu. The text is read-only.
    /// </summary>
    public partial class Help : Form
    {
        public MainForm mainForm;

        public Help()
        {
            InitializeComponent();
            if (Properties.Settings.Default.Language)
            {
                this.Text = "Help";
                txtHelp.Text =
                    "1W340 monitors temperature, humidity and voltage devices on the network.\r\n\r\n" +
                    "Devices: search the network for devices or add a device by its IP address; the devices are saved and can be loaded at the next start. Devices can be renamed, deleted and their network settings (host address, gateway, subnet mask) changed.\r\n\r\n" +
                    "Start/Stop: Start reads all devices at the configured interval, Stop pauses reading.\r\n\r\n" +
                    "Windows: the real-time data, log and curve windows show the readings of each device.\r\n\r\n" +
                    "Settings: reading interval, units, log files, probe limits, timed restart and language.\r\n\r\n" +
                    "Alarms: when a reading passes its upper or lower limit the program can play a sound and send an e-mail; the alarm log lists past alarms.";
            }
        }

        private void Help_FormClosed(object sender, FormClosedEventArgs e)
        {
            mainForm.isfouce = false;
        }
    }
}
