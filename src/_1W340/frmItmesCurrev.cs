/*
 * Hosts two chart controls and turns a user's close into a hide, so the form object survives for
 * reuse.
 */
using System;
using System.Windows.Forms;

namespace _1W340
{
    public partial class frmItmesCurrev : Form
    {
        public frmItmesCurrev()
        {
            InitializeComponent();
        }

        private void frmItmesCurrev_Load(object sender, EventArgs e)
        {
           
        }

        private void frmItmesCurrev_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Other close reasons, such as application exit, still close the form.
            if (e.CloseReason != CloseReason.UserClosing) return;
            //隐藏窗体
            Form frm = (Form)sender;
            frm.Hide();
            //不关闭窗体
            e.Cancel = true;
        }
    }
}
