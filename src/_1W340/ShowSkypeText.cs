using System;
using System.Threading;
using System.Windows.Forms;
using _1W340.Properties;

namespace _1W340
{
    /// <summary>
    /// Reminder shown by MainForm.skypeToolStripMenuItem_Click before the Skype helper starts,
    /// unless IsNotRemind is set. The menu handler does not start the helper after this dialog,
    /// so OK starts it here, with the same arguments the handler uses.
    /// </summary>
    public partial class ShowSkypeText : Form
    {
        public MainForm temper;

        public ShowSkypeText()
        {
            InitializeComponent();
            if (Settings.Default.Language)
            {
                this.Text = "Prompt";
                label1.Text = "Skype monitoring needs the helper program SkypeForWindows.exe in the program folder,\r\n" +
                              "and Skype must be installed and signed in.\r\n" +
                              "Skype contacts can then ask the helper for the current readings and statistics of the devices.";
                ckbNotRemind.Text = "Don't remind me again";
                btnOK.Text = "OK";
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Settings.Default.IsNotRemind = ckbNotRemind.Checked;
            Settings.Default.Save();
            StartSkypeArguments arg = new StartSkypeArguments();
            arg.FileName = "SkypeForWindows.exe";
            arg.Handle = temper.Handle.ToInt32();
            // Same language words as MainForm.skypeToolStripMenuItem_Click.
            if (Settings.Default.Language)
                arg.Language = "Chinese";
            else
                arg.Language = "English";
            Thread startSkypeThread = new Thread(temper.StartSkype);
            startSkypeThread.Start(arg);
            this.Close();
        }
    }
}
