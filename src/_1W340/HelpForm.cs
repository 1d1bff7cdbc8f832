using System;
using System.Windows.Forms;

namespace _1W340
{
    /// <summary>
    /// Instructions window, opened as an MDI child from the Help menu. The text is read-only.
    /// </summary>
    public partial class HelpForm : Form
    {
        public HelpForm()
        {
            InitializeComponent();
            if (Properties.Settings.Default.Language)
            {
                this.Text = "Instructions";
                txtHelp.Text =
                    "1. At start choose \"Load saved devices\" to connect to the devices saved last time, or \"Search devices\" to find devices on the network.\r\n\r\n" +
                    "2. Select the found devices and add them; a device can also be added by its IP address from the Device menu.\r\n\r\n" +
                    "3. Press Start to read the devices, Stop to pause. The reading interval is set under Settings.\r\n\r\n" +
                    "4. Set the upper and lower limits of the probes under Settings; a reading outside the limits raises an alarm (sound and e-mail if switched on).\r\n\r\n" +
                    "5. The readings are shown in the real-time, log and curve windows and are written to the data files.";
            }
        }
    }
}
