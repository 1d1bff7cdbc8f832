/*
 * Lets the user pick a device, one of its sensor probes and a brand and model, then edit
 * temperature or humidity thresholds and three groups of alarm actions and send them. Loading
 * fills the brand list from the shared data set and the device list from the global device list.
 * Choosing a device stores its IP in SeacIp, rebuilds the probe list and selects the device's
 * brand and model. Choosing a probe copies the probe's stored GeneralModel into the controls, and
 * saving builds a new GeneralModel from the controls, attaches it to that probe object and sends
 * it to SeacIp. The isEnlish flag chooses between English and Chinese texts throughout, and three
 * counters cap the checked options in each group.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace _1W340
{
    public partial class frmInfraredAlarm : Form
    {
        public frmInfraredAlarm()
        {
            InitializeComponent();

            // The flag is read in the constructor, before Load runs, so mDataBind already uses the
            // right language column for brand names.
            isEnlish = Properties.Settings.Default.Language;
        }

        /// <summary>
        /// True selects English texts and brand column 2; false selects Chinese texts and brand
        /// column 1.
        /// </summary>
        private bool isEnlish;
        /// <summary>
        /// Table 0 holds the brands, with column 0 as the id. Table 1 holds the models; it is
        /// filtered on Brand_Id and model_Text, and its column 1 is read back as a brand id.
        /// </summary>
        private DataSet ds;
        /// <summary>
        /// Mirror of cbbSet.SelectedIndex. A value of 0 picks the temperature label set and any
        /// other value picks the humidity set.
        /// </summary>
        private int TempORHun = 0;
        /// <summary>
        /// Running count of the checked option boxes in group 1, kept by gb1cb6_CheckedChanged. It
        /// starts at 0 to match the designer, where no box is checked.
        /// </summary>
        private int gb1CheckBoxCount = 0;
        private int gb2CheckBoxCount = 0;
        private int gb3CheckBoxCount = 0;

        private void frmInfraredAlarm_Load(object sender, EventArgs e)
        {
            // The SelectedIndex assignments inside mDataBind raise the brand and set handlers, so
            // labels and the model list are filled as a side effect.
            mDataBind();
        }

        private void mDataBind()
        {
            // When GetData returns null the brand list stays empty; later handlers that read ds
            // run inside try blocks.
            ds = GeneralCommon.GetData();
            if (ds != null)
            {
                DataTable types = ds.Tables[0];
                for (int i = 0; i < types.Rows.Count; i++)
                {
                    ComboBoxItem item = new ComboBoxItem();
                    item.Text = isEnlish ? types.Rows[i][2].ToString() : types.Rows[i][1].ToString();
                    // Column 0 is stored as text and later pasted unquoted into the Brand_Id
                    // filter expression.
                    item.Value = types.Rows[i][0].ToString();
                    cbbBrand.Items.Add(item);
                }
            }
            foreach (TcpTest.Model.DeviceModel device in TcpTest.Model.ArryModel.devicelist)
            {
                // Devices whose EditionInfo lacks the marker are skipped. The value is the IP,
                // which becomes SeacIp, and the text falls back to the IP when DeviceName is null.
                if (device.EditionInfo.Contains("1W340G_V"))
                {
                    ComboBoxItem item = new ComboBoxItem();
                    item.Text = (device.DeviceName) == null ? device.Ip : device.DeviceName;
                    item.Value = device.Ip;
                    ddrSeacIp.Items.Add(item);
                }
            }
            //默认选择  
            if (cbbBrand.Items.Count > 0)
                cbbBrand.SelectedIndex = 0;
            // Moving from -1 to 0 raises cbbSet_SelectedIndexChanged, which writes the temperature
            // captions.
            cbbSet.SelectedIndex = 0;
            // Defaults differ per group: group 1 is on with function 0, group 2 is off with
            // function 1, and group 3 is on with function 3, the last of its four items. The value
            // 25 lies inside the 16–31 range enforced by the temperature handlers.
            gb1rbOpen.Checked = true;
            gb1cbFunction.SelectedIndex = 0;
            gb1cbwind.SelectedIndex = 0;
            gb1cbShake.SelectedIndex = 0;
            this.gb1txtTemp.Text = "25";
            gb1cbbCode.SelectedIndex = 0;

            gb2rbOFF.Checked = true;
            gb2cbFunction.SelectedIndex = 1;
            gb2cbwind.SelectedIndex = 0;
            gb2cbShake.SelectedIndex = 0;
            this.gb2txtTemp.Text = "25";
            gb2cbbCode.SelectedIndex = 0;

            gb3rbOpen.Checked = true;
            gb3cbFunction.SelectedIndex = 3;
            gb3cbwind.SelectedIndex = 0;
            gb3cbShake.SelectedIndex = 0;
            this.gb3txtTemp.Text = "25";
            gb3cbbCode.SelectedIndex = 0;
        }

        #region 品牌

        /// <summary>
        /// Filters the model table to the selected brand and binds it as the model list. For
        /// example, a value of "3" gives the filter "Brand_Id = 3". The DefaultView is one shared
        /// object, so this also replaces any model_Text filter set by the device handler.
        /// Exceptions are swallowed and leave the model list as it was.
        /// </summary>
        private void cbbBrand_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBoxItem item = cbbBrand.SelectedItem as ComboBoxItem;
                if (item != null)
                {
                    DataView dv = ds.Tables[1].DefaultView;
                    dv.RowFilter = "Brand_Id = " + item.Value;
                    cbbmodel.DataSource = dv;
                    cbbmodel.DisplayMember = "model_Text";
                }
            }
            catch
            {
            }
        }

        #endregion

        #region 温湿度设置

        private void cbbSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also raised when cbTantou_SelectedIndexChanged loads the probe's TempOrHum. It
            // changes captions only; field values stay untouched.
            TempORHun = cbbSet.SelectedIndex;
            mBindLanguage();
        }

        /// <summary>
        /// Picks one of four fixed caption sets from the two flags, English or Chinese and
        /// temperature or humidity.
        /// </summary>
        private void mBindLanguage()
        {
            if (isEnlish)
            {
                if (TempORHun == 0)
                {
                    gbSet.Text = "Temp set:";
                    lblmax.Text = "Ceiling temp:";
                    lblLatemax.Text = "Ceiling hysteresis temp:";
                    lblmin.Text = "Limit temp:";
                    lblLatemin.Text = "Limit hysteresis temp:";
                    gb1.Text = "Ceiling temp";
                    gb2.Text = "Normal temp";
                    gb3.Text = "Limit temp";
                }
                else
                {
                    gbSet.Text = "Hum set:";
                    lblmax.Text = "Ceiling hum:";
                    lblLatemax.Text = "Ceiling hysteresis hum:";
                    lblmin.Text = "Limit hum:";
                    lblLatemin.Text = "Limit hysteresis hum:";
                    gb1.Text = "Ceiling hum";
                    gb2.Text = "Normal hum";
                    gb3.Text = "Limit hum";
                }
            }
            else
            {
                if (TempORHun == 0)
                {
                    gbSet.Text = "温度设置:";
                    lblmax.Text = "上限温度:";
                    lblLatemax.Text = "上限迟滞温度:";
                    lblmin.Text = "下限温度:";
                    lblLatemin.Text = "下限迟滞温度:";
                    gb1.Text = "上限温度:";
                    gb2.Text = "正常温度:";
                    gb3.Text = "下限温度:";
                }
                else
                {
                    gbSet.Text = "湿度设置:";
                    lblmax.Text = "上限湿度:";
                    lblLatemax.Text = "上限迟滞湿度:";
                    lblmin.Text = "下限湿度:";
                    lblLatemin.Text = "下限迟滞湿度:";
                    gb1.Text = "上限湿度:";
                    gb2.Text = "正常湿度:";
                    gb3.Text = "下线湿度:";
                }
            }
        }

        #endregion

        #region IP选择

        /// <summary>
        /// IP of the chosen device. BindTantou, btnYes_Click and btnSave_Click read it.
        /// </summary>
        private string SeacIp;

        private void ddrSeacIp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Empty text means nothing is selected yet.
            if (ddrSeacIp.Text == "") return;
            SeacIp = ((ComboBoxItem)ddrSeacIp.SelectedItem).Value.ToString();
            TcpTest.Model.DeviceModel model = TcpTest.ADL.IpDAL.GetDeviceModelByIp(SeacIp);
            // Refills the probe list; selecting its first entry there loads that probe's settings
            // into the form.
            BindTantou(model);
            //绑定设备型号信息
            try
            {
                DataView dv = ds.Tables[1].DefaultView;
                // Single quotes are doubled for DataView expression syntax; for example, A'B
                // becomes 'A''B'.
                dv.RowFilter = "model_Text = '" + model.ConditioningType.Replace("'", "''") + "'";
                // The brand id is read from column 1 of the first matching row and used directly
                // as a list position, so brand id 2 selects the third brand. This relies on ids
                // matching positions.
                int brand_Id = int.Parse(dv[0][1].ToString().Trim());
                cbbBrand.SelectedIndex = brand_Id;
                // Called explicitly because the handler does not fire when the index is unchanged.
                // It restores the brand filter before the model text is chosen.
                cbbBrand_SelectedIndexChanged(null, null);
                cbbmodel.Text = model.ConditioningType;
            }
            catch
            {
                // On any failure, such as no matching row, a null model or a bad id, the brand
                // filter is reapplied so the model list matches the current brand.
                cbbBrand_SelectedIndexChanged(null, null);
            }
            // Enables the settings group once a probe is selected; with no probe, gbSet keeps its
            // current Enabled state.
            if (cbTantou.Text != "")
                gbSet.Enabled = true;
        }

        #endregion

        #region 探头选择

        /// <summary>
        /// Lists only probes of the four named types. The display name comes from the user name
        /// stored for that probe on SeacIp, falling back to the probe's own name when that is null.
        /// The item value is the TantouModel object itself, so btnSave_Click writes its settings
        /// onto that same object. Any exception ends the loop silently and keeps the items added so
        /// far.
        /// </summary>
        public void BindTantou(TcpTest.Model.DeviceModel model)
        {
            try
            {
                cbTantou.Items.Clear();
                //添加探头
                foreach (TcpTest.Model.TantouModel Tantou in model.Tantoulist)
                {
                    if (Tantou.TantouType == "DS18B20" || Tantou.TantouType == "FM75" || Tantou.TantouType == "SH10" || Tantou.TantouType == "Max6675")
                    {
                        ComboBoxItem item = new ComboBoxItem();
                        string name = TcpTest.ADL.IpDAL.GetProtByName(Tantou.Tantouname, SeacIp).ProbeUserName;
                        item.Text = name == null ? Tantou.Tantouname : name;
                        item.Value = Tantou;
                        cbTantou.Items.Add(item);
                    }
                }
                if (cbTantou.Items.Count > 0)
                {
                    // Raises cbTantou_SelectedIndexChanged, which loads the first probe's
                    // settings.
                    cbTantou.SelectedIndex = 0;
                }
            }
            catch { }
        }
        private void cbTantou_SelectedIndexChanged(object sender, EventArgs e)
        {
            TcpTest.Model.TantouModel model = ((ComboBoxItem)cbTantou.SelectedItem).Value as TcpTest.Model.TantouModel;
            GeneralModel gmodel = null;
            try
            {
                gmodel = model.GeneralClass;
            }
            catch { }
            // When the probe has no stored settings, or reading them throws, a fresh GeneralModel
            // supplies the values shown.
            if (gmodel == null)
                gmodel = new GeneralModel();
            cbbSet.SelectedIndex = gmodel.TempOrHum;
            txtMax.Text = gmodel.CeilingTemp;
            txtLatemax.Text = gmodel.CeilingHysteresisTemp;
            txtMin.Text = gmodel.OfflineTemp;
            txtLatemin.Text = gmodel.OfflineHysteresisTemp;
            // Clearing all 18 boxes first runs each group's counter handler once per box that was
            // checked, so the counters drop back to 0 before the stored flags are checked and
            // counted again. This keeps the three-item cap consistent.
            gb1cb1.Checked = gb1cb2.Checked = gb1cb3.Checked = gb1cb4.Checked = gb1cb5.Checked = gb1cb6.Checked = false;
            gb2cb1.Checked = gb2cb2.Checked = gb2cb3.Checked = gb2cb4.Checked = gb2cb5.Checked = gb2cb6.Checked = false;
            gb3cb1.Checked = gb3cb2.Checked = gb3cb3.Checked = gb3cb4.Checked = gb3cb5.Checked = gb3cb6.Checked = false;
            // Values are loaded even for unchecked options. A stored string such as "2" selects
            // the third item; when an option was unchecked at save time, its field holds
            // GeneralModel's default instead.
            gb1cb1.Checked = gmodel.Gb1Check1;
            gb1rbOpen.Checked = gmodel._1isOpen1;
            // Both radio buttons are set so the pair always reflects the stored flag.
            gb1rbOFF.Checked = !gmodel._1isOpen1;
            gb1cb2.Checked = gmodel.Gb1Check2;
            gb1cbFunction.SelectedIndex = int.Parse(gmodel._1Function1);
            gb1cb3.Checked = gmodel.Gb1Check3;
            gb1cbwind.SelectedIndex = int.Parse(gmodel._1Wind1);
            gb1cb4.Checked = gmodel.Gb1Check4;
            gb1cbShake.SelectedIndex = int.Parse(gmodel._1Shake1);
            gb1cb5.Checked = gmodel.Gb1Check5;
            gb1txtTemp.Text = gmodel._1Temp1;
            gb1cb6.Checked = gmodel.Gb1Check6;
            gb1cbbCode.SelectedIndex = int.Parse(gmodel._1Code1);

            gb2cb1.Checked = gmodel.Gb2Check1;
            gb2rbOpen.Checked = gmodel._2isOpen1;
            gb2rbOFF.Checked = !gmodel._2isOpen1;
            gb2cb2.Checked = gmodel.Gb2Check2;
            gb2cbFunction.SelectedIndex = int.Parse(gmodel._2Function1);
            gb2cb3.Checked = gmodel.Gb2Check3;
            gb2cbwind.SelectedIndex = int.Parse(gmodel._2Wind1);
            gb2cb4.Checked = gmodel.Gb2Check4;
            gb2cbShake.SelectedIndex = int.Parse(gmodel._2Shake1);
            gb2cb5.Checked = gmodel.Gb2Check5;
            gb2txtTemp.Text = gmodel._2Temp1;
            gb2cb6.Checked = gmodel.Gb2Check6;
            gb2cbbCode.SelectedIndex = int.Parse(gmodel._2Code1);

            gb3cb1.Checked = gmodel.Gb3Check1;
            gb3rbOpen.Checked = gmodel._3isOpen1;
            gb3rbOFF.Checked = !gmodel._3isOpen1;
            gb3cb2.Checked = gmodel.Gb3Check2;
            gb3cbFunction.SelectedIndex = int.Parse(gmodel._3Function1);
            gb3cb3.Checked = gmodel.Gb3Check3;
            gb3cbwind.SelectedIndex = int.Parse(gmodel._3Wind1);
            gb3cb4.Checked = gmodel.Gb3Check4;
            gb3cbShake.SelectedIndex = int.Parse(gmodel._3Shake1);
            gb3cb5.Checked = gmodel.Gb3Check5;
            gb3txtTemp.Text = gmodel._3Temp1;
            gb3cb6.Checked = gmodel.Gb3Check6;
            gb3cbbCode.SelectedIndex = int.Parse(gmodel._3Code1);

            // The designer limits these boxes to 0–30 sends and 0–60 time; NumericUpDown throws
            // for values outside its range.
            nudSendNumber.Value = gmodel.CommandCount;
            nudSendTime.Value = gmodel.CommandTime;
        }
        #endregion

        #region 确认
        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnYes_Click(object sender, EventArgs e)
        {
            // Needs a selected probe, which implies SeacIp is set. The send is tried once more on
            // failure, so there are at most two attempts before failure is reported.
            if (cbTantou.Text == "") return;
            if (GeneralCommon.SendData(SeacIp, "0x02", cbbmodel.Text))
                MessageBox.Show(isEnlish ? "Confirm successful!" : "确认成功!");
            else
            {
                if (GeneralCommon.SendData(SeacIp, "0x02", cbbmodel.Text))
                    MessageBox.Show(isEnlish ? "Confirm successful!" : "确认成功!");
                else
                    MessageBox.Show(isEnlish ? "Confirm failure!" : "确认失败!");
            }
        }
        #endregion

        #region 射频设置验证

        #region 文本框内容输入限制

        /// <summary>
        /// Accepts digits and backspace (code 8), so the temperature text stays a non-negative
        /// integer.
        /// </summary>
        private void gbtxtTemp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(),
                @"^[0-9]$") && e.KeyChar != 8)
                //按键不正确则触发事件
                e.Handled = true;
        }

        private void gbtxtTemp_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txt = sender as TextBox;
            // A single digit is left alone while typing so that "2" can still grow into "25". With
            // two or more digits the value is clamped: "35" becomes "31" and "12" becomes "16".
            if (txt.Text.Trim().Length > 1)
            {
                if (Convert.ToInt32(txt.Text) < 16)
                    txt.Text = "16";
                else if (Convert.ToInt32(txt.Text) > 31)
                    txt.Text = "31";
            }
        }

        private void gbtxtTemp_Leave(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            // On leaving, a single digit is clamped too ("9" becomes "16"), and empty text becomes
            // "16".
            if (txt.Text.Trim().Length > 0)
            {
                if (Convert.ToInt32(txt.Text) < 16)
                    txt.Text = "16";
                else if (Convert.ToInt32(txt.Text) > 31)
                    txt.Text = "31";
            }
            else
                txt.Text = "16";
        }
        #endregion

        #region 功能选择

        /// <summary>
        /// Shared by all six group 1 boxes. When a fourth check raises the count to 4, unchecking
        /// the box re-enters this handler and lowers the count back to 3 before the message
        /// appears. Trace: 3 → 4 → nested call → 3.
        /// </summary>
        private void gb1cb6_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox ch = sender as CheckBox;
            if (ch.Checked)
            {
                gb1CheckBoxCount++;
            }
            else
            {
                gb1CheckBoxCount--;
            }
            if (gb1CheckBoxCount > 3)
            {
                ch.Checked = false;
                MessageBox.Show(isEnlish ? "Choose three most!" : "最多只能选择3项!");
            }
        }

        /// <summary>
        /// Same three-item cap for group 2, using its own counter.
        /// </summary>
        private void gb2cb6_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox ch = sender as CheckBox;
            if (ch.Checked)
            {
                gb2CheckBoxCount++;
            }
            else
            {
                gb2CheckBoxCount--;
            }
            if (gb2CheckBoxCount > 3)
            {
                ch.Checked = false;
                MessageBox.Show(isEnlish ? "Choose three most!" : "最多只能选择3项!");
            }
        }

        /// <summary>
        /// Same three-item cap for group 3, using its own counter.
        /// </summary>
        private void gb3cb6_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox ch = sender as CheckBox;
            if (ch.Checked)
            {
                gb3CheckBoxCount++;
            }
            else
            {
                gb3CheckBoxCount--;
            }
            if (gb3CheckBoxCount > 3)
            {
                ch.Checked = false;
                MessageBox.Show(isEnlish ? "Choose three most!" : "最多只能选择3项!");
            }
        }
        #endregion

        #region 文本框

        /// <summary>
        /// Used by the four threshold boxes, which accept digits, backspace, one dot and a minus
        /// sign.
        /// </summary>
        private void txtAll_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox txt = sender as TextBox;
            if (e.KeyChar == '.')
            {
                // A second dot is suppressed. A first dot in non-empty text falls through to
                // normal insertion at the caret.
                if (txt.Text.Contains('.'))
                    e.Handled = true;
                else
                {
                    // A dot typed into an empty box becomes "0." with the caret after it.
                    if (txt.TextLength == 0)
                    {
                        e.Handled = true;
                        txt.Text = "0.";
                        txt.Select(2, 0);
                    }
                }
            }
            // A minus pressed anywhere moves the sign to the front without toggling it: "12"
            // becomes "-12" and "-12" stays "-12".
            if (e.KeyChar == '-')
            {
                e.Handled = true;
                txt.Text = "-" + txt.Text.Replace("-", "");
                txt.Select(txt.TextLength, 0);
            }
            // Minus and dot are excluded here because the branches above already handled them.
            if (!System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(),
                @"^[0-9]$") && e.KeyChar != 8 && e.KeyChar != '-' && e.KeyChar != '.')
                //按键不正确则触发事件
                e.Handled = true;
        }

        private void txtAll_Leave(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;

            // Completes half-typed values: "12." becomes "12.0", and a lone "-" is cleared.
            if (txt.Text.EndsWith("."))
                txt.Text += "0";
            if (txt.Text == "-")
                txt.Text = "";

            double value;
            if (double.TryParse(txt.Text, out value))
            {
                // Clamps to the range -40 to 125: "130" becomes "125" and "-55.5" becomes "-40".
                // Text that does not parse is cleared.
                if (double.Parse(txt.Text) > 125)
                {
                    txt.Text = "125";
                }
                else if (double.Parse(txt.Text) < -40)
                {
                    txt.Text = "-40";
                }
            }
            else
                txt.Text = "";

            // The pattern allows an optional minus, digits, any one character and at most one more
            // digit, so "12.3" is kept but "12.34" is cleared.
            if (!System.Text.RegularExpressions.Regex.IsMatch(txt.Text,
                @"^(-)?[0-9]+(.)?[0-9]?$"))
                //按键不正确则触发事件
                txt.Text = "";
        }
        #endregion

        #region 保存
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation fails before the group boxes are disabled, so returning here leaves
                // the form usable.
                if (!FormValidation())
                    return;
                //要防止点击多次
                gbChoose.Enabled = false;
                // Both groups stay disabled during the send and are re-enabled after the try
                // block, even when an exception is swallowed.
                gbSet.Enabled = false;
                GeneralModel model = new GeneralModel();
                model.TempOrHum = cbbSet.SelectedIndex;
                model.CeilingTemp = txtMax.Text;
                model.CeilingHysteresisTemp = txtLatemax.Text;
                model.OfflineTemp = txtMin.Text;
                model.OfflineHysteresisTemp = txtLatemin.Text;

                // Each option stores its flag every time, but its value only when checked;
                // otherwise the field keeps GeneralModel's default. Reloading the probe later
                // shows that default.
                if (gb1cb1.Checked)
                {
                    model.Gb1Check1 = true;
                    model._1isOpen1 = gb1rbOpen.Checked ? true : false;
                }
                else
                    model.Gb1Check1 = false;
                if (gb1cb2.Checked)
                {
                    model.Gb1Check2 = true;
                    model._1Function1 = gb1cbFunction.SelectedIndex.ToString();
                }
                else
                    model.Gb1Check2 = false;
                if (gb1cb3.Checked)
                {
                    model.Gb1Check3 = true;
                    model._1Wind1 = gb1cbwind.SelectedIndex.ToString();
                }
                else
                    model.Gb1Check3 = false;
                if (gb1cb4.Checked)
                {
                    model.Gb1Check4 = true;
                    model._1Shake1 = gb1cbShake.SelectedIndex.ToString();
                }
                else
                    model.Gb1Check4 = false;
                if (gb1cb5.Checked)
                {
                    model.Gb1Check5 = true;
                    model._1Temp1 = gb1txtTemp.Text;
                }
                else
                    model.Gb1Check5 = false;
                if (gb1cb6.Checked)
                {
                    model.Gb1Check6 = true;
                    model._1Code1 = gb1cbbCode.SelectedIndex.ToString();
                }
                else
                    model.Gb1Check6 = false;

                if (gb2cb1.Checked)
                {
                    model.Gb2Check1 = true;
                    model._2isOpen1 = gb2rbOpen.Checked ? true : false;
                }
                else
                    model.Gb2Check1 = false;
                if (gb2cb2.Checked)
                {
                    model.Gb2Check2 = true;
                    model._2Function1 = gb2cbFunction.SelectedIndex.ToString();
                }
                else
                    model.Gb2Check2 = false;
                if (gb2cb3.Checked)
                {
                    model.Gb2Check3 = true;
                    model._2Wind1 = gb2cbwind.SelectedIndex.ToString();
                }
                else
                    model.Gb2Check3 = false;
                if (gb2cb4.Checked)
                {
                    model.Gb2Check4 = true;
                    model._2Shake1 = gb2cbShake.SelectedIndex.ToString();
                }
                else
                    model.Gb2Check4 = false;
                if (gb2cb5.Checked)
                {
                    model.Gb2Check5 = true;
                    model._2Temp1 = gb2txtTemp.Text;
                }
                else
                    model.Gb2Check5 = false;
                if (gb2cb6.Checked)
                {
                    model.Gb2Check6 = true;
                    model._2Code1 = gb2cbbCode.SelectedIndex.ToString();
                }
                else
                    model.Gb2Check6 = false;

                if (gb3cb1.Checked)
                {
                    model.Gb3Check1 = true;
                    model._3isOpen1 = gb3rbOpen.Checked ? true : false;
                }
                else
                    model.Gb3Check1 = false;
                if (gb3cb2.Checked)
                {
                    model.Gb3Check2 = true;
                    model._3Function1 = gb3cbFunction.SelectedIndex.ToString();
                }
                else
                    model.Gb3Check2 = false;
                if (gb3cb3.Checked)
                {
                    model.Gb3Check3 = true;
                    model._3Wind1 = gb3cbwind.SelectedIndex.ToString();
                }
                else
                    model.Gb3Check3 = false;
                if (gb3cb4.Checked)
                {
                    model.Gb3Check4 = true;
                    model._3Shake1 = gb3cbShake.SelectedIndex.ToString();
                }
                else
                    model.Gb3Check4 = false;
                if (gb3cb5.Checked)
                {
                    model.Gb3Check5 = true;
                    model._3Temp1 = gb3txtTemp.Text;
                }
                else
                    model.Gb3Check5 = false;
                if (gb3cb6.Checked)
                {
                    model.Gb3Check6 = true;
                    model._3Code1 = gb3cbbCode.SelectedIndex.ToString();
                }
                else
                    model.Gb3Check6 = false;
                model.CommandTime = Convert.ToInt32(nudSendTime.Value);
                model.CommandCount = Convert.ToInt32(nudSendNumber.Value);

                TcpTest.Model.TantouModel temModel = ((ComboBoxItem)cbTantou.SelectedItem).Value as TcpTest.Model.TantouModel;
                // Writes onto the probe object held in the combo item, so reselecting the probe
                // shows these values even if the send fails.
                temModel.GeneralClass = model;

                // Sends the whole probe, including the new settings, to the selected device's IP.
                if (GeneralCommon.AlarmSendData(SeacIp, temModel))
                    MessageBox.Show(isEnlish ? "Save successful!" : "保存成功!");
                else
                    MessageBox.Show(isEnlish ? "Save failure!" : "保存失败!");
            }
            catch { }
            gbChoose.Enabled = true;
            gbSet.Enabled = true;
        }

        /// <summary>
        /// Checks the boxes for emptiness in the order max, max hysteresis, min, min hysteresis,
        /// focusing the first empty one with no message. Then it enforces max ≥ max hysteresis, min
        /// ≤ min hysteresis and min ≤ max hysteresis. For example, 30/28/10/12 passes, while a max
        /// hysteresis of 31 fails the first rule.
        /// </summary>
        private bool FormValidation()
        {
            if (txtMax.TextLength == 0)
            {
                txtMax.Focus();
                return false;
            }
            else if (txtLatemax.TextLength == 0)
            {
                txtLatemax.Focus();
                return false;
            }
            else if (txtMin.TextLength == 0)
            {
                txtMin.Focus();
                return false;
            }
            else if (txtLatemin.TextLength == 0)
            {
                txtLatemin.Focus();
                return false;
            }
            else if (Convert.ToDouble(txtMax.Text) < Convert.ToDouble(txtLatemax.Text))
            {
                MessageBox.Show(isEnlish ? "ceiling hysteretic temperature greater than ceiling temperature!" : "上限迟滞温度大于上限温度!");
                txtLatemax.Focus();
                txtLatemax.SelectAll();
                return false;
            }
            else if (Convert.ToDouble(txtMin.Text) > Convert.ToDouble(txtLatemin.Text))
            {
                MessageBox.Show(isEnlish ? "limit temperature greater than limit hysteretic temperature!" : "下限温度大于下限迟滞温度!");
                txtMin.Focus();
                txtMin.SelectAll();
                return false;
            }
            else if (Convert.ToDouble(txtMin.Text) > Convert.ToDouble(txtLatemax.Text))
            {
                MessageBox.Show(isEnlish ? "limit temperature greater than ceiling hysteretic temperature!" : "下限温度大于上限迟滞温度!");
                txtMin.Focus();
                txtMin.SelectAll();
                return false;
            }
            else
                return true;
        }
        #endregion

        #endregion

    }
}
