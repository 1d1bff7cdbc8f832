/*
 * A form holding two multi-header grids. Its menu and keys resize the font of every row registered
 * in ArryModel.gvrows, and closing only hides it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TcpTest.Model;

namespace _1W340
{
    public partial class Real_time_data : Form
    {
        public Real_time_data()
        {
            InitializeComponent();
            // When the Language setting is true, the items get English text. Index 0 is the
            // enlarge item and index 1 the shrink item, in the designer's order.
            if (_1W340.Properties.Settings.Default.Language)
            {
                contextMenuStrip1.Items[0].Text = "Amplify(+)";
                contextMenuStrip1.Items[1].Text = "Lessen(-)";
            }
        }

        private void Real_time_data_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps this instance alive so it can be shown again.
            e.Cancel = true;
            this.Hide();
        }

        private void Real_time_data_Resize(object sender, EventArgs e)
        {
        }

        private void Real_time_data_AutoSizeChanged(object sender, EventArgs e)
        {

        }

        private void Real_time_data_SizeChanged(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Shared by both menu handlers and moved in steps of 2, so two shrinks from 11 go 11 -&gt;
        /// 9 -&gt; 9. Enlarging has no upper limit.
        /// </summary>
        public int FontSize = 11;

        private void MaxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FontSize += 2;
            foreach (string key in ArryModel.gvrows.Keys)
            {
                ArryModel.gvrows[key].DefaultCellStyle.Font = new Font("微软雅黑", FontSize);
            }
        }

        private void MinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FontSize -= 2;
            if (FontSize < 9) FontSize = 9;
            foreach (string key in ArryModel.gvrows.Keys)
            {
                ArryModel.gvrows[key].DefaultCellStyle.Font = new Font("微软雅黑", FontSize);
            }
        }

        private void rowUnitView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '=' is accepted along with '+' so that enlarging works without Shift.
            if (e.KeyChar == '=' || e.KeyChar == '+') MaxToolStripMenuItem_Click(null, null);
            else if (e.KeyChar == '-' || e.KeyChar == '-') MinToolStripMenuItem_Click(null, null);
        }

        private void Real_time_data_Load(object sender, EventArgs e)
        {
        }

        private void rowUnitView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

    }
}
