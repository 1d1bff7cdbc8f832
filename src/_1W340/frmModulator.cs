/*
 * Drives devices found on the network by sending each command through GeneralCommon.SendData as a
 * service-type code plus a content string, and logs every result as a timestamped line in txtMom.
 * On load, brands come from the first table of a DataSet, devices from the shared device list and
 * stored codes into the list view. Choosing a device sets SeacIp, which every later send targets,
 * and tries to preselect the brand and model recorded for that device. Every send is bracketed by
 * btnEnabled(false) and btnEnabled(true), and a successful model send writes the model back to the
 * device record.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using TcpTest;
using System.Text.RegularExpressions;

namespace _1W340
{
    public partial class frmModulator : Form
    {
        /// <summary>
        /// When true, brand names come from column 2 and log lines are in English; otherwise column
        /// 1 and the Chinese log texts are used.
        /// </summary>
        private bool isEnlish = _1W340.Properties.Settings.Default.Language;
        public frmModulator()
        {
            InitializeComponent();
        }

        private void frmModulator_Load(object sender, EventArgs e)
        {
            mDataBind();
            mDataBindCode();
        }

        /// <summary>
        /// Tables[0] holds brands (id, name, English name); Tables[1] holds models with Brand_Id,
        /// model_Text and a brand id in column 1. Both combo handlers filter the same DefaultView
        /// of Tables[1], so each overwrites the other's RowFilter.
        /// </summary>
        DataSet ds = null;
        string SeacIp = "";
        void mDataBind()
        {
            // If GetData returns null, no brands are added, and the Tables[1] lookup in
            // ddrSeacIp_SelectedIndexChanged throws inside its try and is swallowed.
            ds = GeneralCommon.GetData();
            if (ds != null)
            {
                DataTable dt = ds.Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ComboBoxItem cbb = new ComboBoxItem();
                    // Each item shows the localized name and keeps the brand id from column 0 as
                    // its Value, which cbbBrand_SelectedIndexChanged uses as the Brand_Id filter.
                    cbb.Text = isEnlish ? dt.Rows[i][2].ToString() : dt.Rows[i][1].ToString();
                    cbb.Value = dt.Rows[i][0].ToString();
                    cbbBrand.Items.Add(cbb);
                }
            }
            foreach (TcpTest.Model.DeviceModel item in TcpTest.Model.ArryModel.devicelist)
            {
                // Only devices whose EditionInfo contains this marker are listed; the IP is shown
                // when DeviceName is null.
                if (item.EditionInfo.Contains("1W340G_V"))
                {
                    ComboBoxItem cbb = new ComboBoxItem();
                    cbb.Text = item.DeviceName == null ? item.Ip : item.DeviceName;
                    cbb.Value = item.Ip;
                    ddrSeacIp.Items.Add(cbb);
                }
            }
            // The first brand is selected only when at least one brand was loaded.
            if (cbbBrand.Items.Count > 0)
                cbbBrand.SelectedIndex = 0;
        }

        void mDataBindCode()
        {
            // Preselects the first code so cbbCode.Text is never empty, then hands the list view
            // to FileOperator.ReadText, the counterpart of the WriteText call in
            // btnLearning_Click.
            cbbCode.SelectedIndex = 0;
            FileOperator.ReadText(LVCodeItem);
        }

        private void cbbBrand_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBoxItem cbbBrand = this.cbbBrand.SelectedItem as ComboBoxItem;
                if (cbbBrand != null)
                {
                    DataView dv = ds.Tables[1].DefaultView;
                    // The id goes in unquoted, so a Value of "3" gives the filter "Brand_Id = 3".
                    dv.RowFilter = "Brand_Id = " + cbbBrand.Value;
                    this.cbbmodel.DataSource = dv;
                    cbbmodel.DisplayMember = "model_Text";
                }
            }
            catch { }
        }

        private void txtCodeName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only typed commas are blocked; pasted text is not filtered.
            if (e.KeyChar == ',') e.Handled = true;
        }

        private void ddrSeacIp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Empty Text means no device is selected.
            if (ddrSeacIp.Text == "")
                return;
            SeacIp = ((ComboBoxItem)ddrSeacIp.SelectedItem).Value.ToString();
                this.Text = "IP -" + SeacIp;
            gbEnter1.Enabled = true;
            gbEnter2.Enabled = true;
            try
            {
                // Looks up the model text stored for this device and filters models by it,
                // doubling any single quote so the filter expression stays valid. Column 1 of the
                // first match is then used directly as the position in cbbBrand, so an id of 2
                // selects the third brand. A missing match or unknown device throws and is
                // swallowed, keeping the previous selection.
                string ConditioningType = TcpTest.ADL.IpDAL.GetDeviceModelByIp(SeacIp).ConditioningType;
                DataView dv = ds.Tables[1].DefaultView;
                dv.RowFilter = "model_Text = '" + ConditioningType.Replace("'", "''") + "'";
                int br_id = int.Parse(dv[0][1].ToString().Trim());
                cbbBrand.SelectedIndex = br_id;
                // Called explicitly because the filter above replaced the brand filter, and no
                // SelectedIndexChanged event fires if the index did not change; the model list
                // must be rebuilt before cbbmodel.Text can match.
                cbbBrand_SelectedIndexChanged(null, null);
                cbbmodel.Text = ConditioningType;
            }
            catch { }
        }

        private void txtC_Enter(object sender, EventArgs e)
        {
            // txtC is read-only, so focus is passed on to the editable temperature box.
            txtCvalue.Focus();
        }

        private void txtCvalue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts only single digits and backspace (char 8).
            if (!Regex.IsMatch(e.KeyChar.ToString(), @"^[0-9]$") && e.KeyChar != 8)
                e.Handled = true;
        }

        private void txtCvalue_KeyUp(object sender, KeyEventArgs e)
        {
            // Clamps only after two or more characters, so a user can type "2" and then "24". For
            // example, "12" becomes "16" and "45" becomes "31".
            if (txtCvalue.Text.Trim().Length > 1)
            {
                if (Convert.ToInt32(txtCvalue.Text) < 16)
                    txtCvalue.Text = "16";
                else if (Convert.ToInt32(txtCvalue.Text) > 31)
                    txtCvalue.Text = "31";
            }
        }

        private void txtCvalue_Leave(object sender, EventArgs e)
        {
            // On leaving, even one digit is clamped ("5" becomes "16") and an empty box becomes
            // "16", so btnTemAdjust sends a value from 16 to 31.
            if (txtCvalue.Text.Trim().Length > 0)
            {
                if (Convert.ToInt32(txtCvalue.Text) < 16)
                    txtCvalue.Text = "16";
                else if (Convert.ToInt32(txtCvalue.Text) > 31)
                    txtCvalue.Text = "31";
            }
            else
                txtCvalue.Text = "16";
        }

        /// <summary>
        /// Saves the code name locally first, updating the matching row or adding one, and writes
        /// the list to file before sending 0x88 with the code. The saved row stays even when the
        /// send fails.
        /// </summary>
        private void btnLearning_Click(object sender, EventArgs e)
        {
            btnEnabled(false);
            // Stays true until a row's first column equals the selected code; the first match is
            // renamed and the search stops.
            bool ishave = true;
            for (int i = 0; i < LVCodeItem.Items.Count; i++)
            {
                ListViewItem lviTtem = LVCodeItem.Items[i];
                if (lviTtem.Text == cbbCode.Text)
                {
                    lviTtem.SubItems[1].Text = txtCodeName.Text;
                    ishave = false;
                    break;
                }
            }
            if (ishave)
            {
                ListViewItem lvi = new ListViewItem();
                lvi.Text = cbbCode.Text;
                lvi.SubItems.Add(txtCodeName.Text);
                LVCodeItem.Items.Add(lvi);
            }
            FileOperator.WriteText(LVCodeItem);
            if (GeneralCommon.SendData(SeacIp, "0x88", cbbCode.Text))
                txtMom.AppendText(DateTime.Now.ToString("T") + "-[" + btnLearning.Text + "] ---> " + (isEnlish ? "successful" : "成功！") + Environment.NewLine);
            else
                txtMom.AppendText(DateTime.Now.ToString("T") + "-[" + btnLearning.Text + "] ---> " + (isEnlish ? "failure!" : "失败！") + Environment.NewLine);
            btnEnabled(true);
        }

        /// <summary>
        /// Maps the clicked button's Name to a service type and content; btnCold, for example,
        /// sends "0x05" with "0x01". btnYes sends the model text, btnTemAdjust the temperature text
        /// and btnLaunch the selected code. A name not in the switch sends two empty strings.
        /// </summary>
        private void btnbtnAll_Click(object sender, EventArgs e)
        {
            btnEnabled(false);
            Button btn = sender as Button;
            string Servicetype = string.Empty;
            string content = string.Empty;
            switch (btn.Name)
            {
                case "btnYes":
                    Servicetype = "0x02";
                    content = cbbmodel.Text;
                    break;
                case "btnOpen":
                    Servicetype = "0x04";
                    content = "0xFF";
                    break;
                case "btnClose":
                    Servicetype = "0x04";
                    content = "0x00";
                    break;
                case "btnCold":
                    Servicetype = "0x05";
                    content = "0x01";
                    break;
                case "btnwind":
                    Servicetype = "0x05";
                    content = "0x03";
                    break;
                case "btnWet":
                    Servicetype = "0x05";
                    content = "0x02";
                    break;
                case "btnHot":
                    Servicetype = "0x05";
                    content = "0x04";
                    break;
                case "btnSpeed":
                    Servicetype = "0x07";
                    content = "0x00";
                    break;
                case "btnSpeed1":
                    Servicetype = "0x07";
                    content = "0x01";
                    break;
                case "btnSpeed2":
                    Servicetype = "0x07";
                    content = "0x02";
                    break;
                case "btnSpeed3":
                    Servicetype = "0x07";
                    content = "0x03";
                    break;
                case "btnTo":
                    Servicetype = "0x08";
                    content = "0x00";
                    break;
                case "btnTomanual":
                    Servicetype = "0x08";
                    content = "0x01";
                    break;
                case "btnTemAdjust":
                    Servicetype = "0x06";
                    content = txtCvalue.Text;
                    break;
                case "btnLaunch":
                    Servicetype = "0x86";
                    content = cbbCode.Text;
                    break;
            }
            if (GeneralCommon.SendData(SeacIp, Servicetype, content))
            {
                if (Servicetype == "0x02")
                {
                    // Only after a successful model send is the model stored on the device record,
                    // which ddrSeacIp_SelectedIndexChanged reads to preselect brand and model.
                    TcpTest.ADL.IpDAL.GetDeviceModelByIp(SeacIp).ConditioningType = cbbmodel.Text;
                }
                txtMom.AppendText(DateTime.Now.ToString("T") + "-[" + btn.Text + "] ---> " + (isEnlish ? "successful" : "成功！") + Environment.NewLine);
            }
            else
                txtMom.AppendText(DateTime.Now.ToString("T") + "-[" + btn.Text + "] ---> " + (isEnlish ? "failure!" : "失败！") + Environment.NewLine);
            btnEnabled(true);
        }

        /// <summary>
        /// Covers the brand and model combos, the temperature box and every command button, but not
        /// the device list, code combo, code name box or list view.
        /// </summary>
        void btnEnabled(bool isenad)
        {
            cbbBrand.Enabled = isenad;
            cbbmodel.Enabled = isenad;
            btnOpen.Enabled = isenad;
            btnClose.Enabled = isenad;
            btnCold.Enabled = isenad;
            btnwind.Enabled = isenad;
            btnWet.Enabled = isenad;
            btnHot.Enabled = isenad;
            txtCvalue.Enabled = isenad;
            btnTemAdjust.Enabled = isenad;
            btnTo.Enabled = isenad;
            btnTomanual.Enabled = isenad;
            btnSpeed.Enabled = isenad;
            btnSpeed1.Enabled = isenad;
            btnSpeed2.Enabled = isenad;
            btnSpeed3.Enabled = isenad;
            btnLearning.Enabled = isenad;
            btnLaunch.Enabled = isenad;
            btnYes.Enabled = isenad;
        }

        /// <summary>
        /// Loads the selected row into the code combo and name box; because cbbCode is a drop-down
        /// list, setting Text selects the matching item. Any failure, such as a row without a
        /// second column, is swallowed.
        /// </summary>
        private void LVCodeItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (LVCodeItem.SelectedItems.Count > 0)
                {
                    cbbCode.Text = LVCodeItem.SelectedItems[0].Text;
                    txtCodeName.Text = LVCodeItem.SelectedItems[0].SubItems[1].Text;
                }
            }
            catch
            {
            }
        }
    }
}
