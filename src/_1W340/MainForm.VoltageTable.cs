/*
 * Fills the four voltage rows of one device in a WinForms grid from its latest readings. Each row
 * shows the channel voltage, an optional derived value with its running min, max and average, and
 * the device's own voltage statistics. It calls GetVoltageStatisticsValue first. Rows are looked
 * up in ArryModel.gvVoltages by the device MAC plus a channel suffix from 1 to 4, while the device
 * arrays are indexed 0 to 3. The derived-value counters and extremes live on the DeviceModel, so
 * they build up across successive calls for the same device.
 */
using System;
using System.Web;
using System.Windows.Forms;
using System.Drawing;
using TcpTest.Model;
using _1W340.Properties;
namespace _1W340
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Refreshes the four grid rows of one device. Row keys are "MAC_1" to "MAC_4", and every
        /// one must already exist in ArryModel.gvVoltages or the indexer lookups fail. Each row is
        /// handled by the one i branch that matches it. The branch shows the reading, or the
        /// Overflow text if it is outside the allowed band. It then updates the derived channel
        /// value and its statistics and colours the row for alarms. The Max, Min and Avg voltage
        /// cells are filled last.
        /// </summary>
        public void BindDeviceVoltage(DeviceModel device)
        {
            // GetVoltageStatisticsValue is called before any row is written, so every row in this
            // pass works from the same call on this device.
            GetVoltageStatisticsValue(device);
            // i is the zero-based index into the device's per-channel arrays. It is raised only at
            // the end of each loop pass, so it always equals j - 1, and it picks exactly one of
            // the four if (i == n) blocks per pass.
            int i = 0;
            // j runs from 1 to 4 and only builds the row key. For example, j = 3 reads row "MAC_3"
            // and, through i = 2, uses Voltage3 and array slot 2.
            for (int j = 1; j < 5; j++)
            {
                // The row starts green on every refresh. The alarm checks further down can only
                // turn it red. A row that returned inside its limits therefore goes back to green
                // without a separate reset.
                ArryModel.gvVoltages[device.MAC + "_" + j].DefaultCellStyle.ForeColor = Color.Green;
                
                // Block for channel 1: uses Voltage1 and slot 0 of every per-channel array.
                if (i == 0)
                {
                    // The band is open at both ends. A reading exactly equal to Lowervoltage or
                    // VoltageCeiling counts as out of range and goes to the Overflow branch.
                    if (device.Voltage1 > Lowervoltage && device.Voltage1 < VoltageCeiling)
                    {
                        // Settings.Default.VoltageUnit true means volts. The value is shown
                        // unrounded with a "V" suffix.
                        if (Settings.Default.VoltageUnit)
                        {
                            ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clVoltage"].Value = device.Voltage1 + "V";
                        }
                        else
                        {
                            // Otherwise the value is shown in millivolts, rounded to 4 decimals.
                            // For example, 0.01234567 V × 1000 = 12.34567, which rounds to 12.3457
                            // and shows as "12.3457mV".
                            ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clVoltage"].Value = Math.Round(device.Voltage1 * 1000, 4) + "mV";
                        }
                        // A derived value is computed only when ChannelValue1 is set for this
                        // channel. When ChannelValue1 is set, ChannelValue2 must hold a value too,
                        // because .Value is read on both.
                        if (device.ChannelValue1[0] != null)
                        {
                            // The input to MathCalculate is in the same unit as the display.
                            // Switching VoltageUnit therefore changes the input by a factor of
                            // 1000, which also changes the derived values fed into the running
                            // statistics.
                            double a = 0;
                            if (Settings.Default.VoltageUnit)
                            {
                                a = device.Voltage1;
                            }
                            else
                            {
                                a = Math.Round(device.Voltage1 * 1000, 4);
                            }

                            // MathCalculate receives the voltage, the two channel parameters as
                            // strings, and the channel operator. The result is kept unrounded in
                            // value for the statistics below.
                            double value = MathCalculate(a, device.ChannelValue1[0].Value.ToString(), device.ChannelValue2[0].Value.ToString(), device.ChannelOperator[0]);
                            // The stored and displayed value is rounded to 4 decimals. Min, max
                            // and average are fed the unrounded value, so they can differ from the
                            // shown value in the fifth decimal.
                            device.ChannelValue[0] = Math.Round(value, 4);
                            // A non-empty CustomUnits string is appended as a suffix. If it is
                            // empty, the number is put into the cell as is.
                            if (Settings.Default.CustomUnits != "") ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clValue"].Value = device.ChannelValue[0] + Settings.Default.CustomUnits;
                            else ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clValue"].Value = device.ChannelValue[0];
                            // All three statistics are null only before the first sample. That
                            // first sample raises the counter and seeds average, max and min with
                            // the same value.
                            if (device.ChannelMaxValue[0] == null && device.ChannelMinValue[0] == null && device.ChannelAvgValue[0] == null)
                            {
                                device.ChannelValueCount[0]++;
                                device.ChannelAvgValue[0] = Convert.ToDouble(value);
                                device.ChannelMaxValue[0] = Convert.ToDouble(value);
                                device.ChannelMinValue[0] = Convert.ToDouble(value);
                            }
                            else
                            {
                                // On later samples the counter goes up before the average update,
                                // because that update divides by the new count.
                                try
                                {
                                    device.ChannelValueCount[0]++;
                                }
                                catch (Exception)
                                {
                                    device.ChannelValueCount[0] = 2;
                                }
                                // Max and min are replaced only when the new value is strictly
                                // beyond them. An equal value leaves them unchanged.
                                if (device.ChannelMaxValue[0] < Convert.ToDouble(value) && device.ChannelMaxValue[0] != null)
                                {
                                    device.ChannelMaxValue[0] = Convert.ToDouble(value);
                                }
                                if (device.ChannelMinValue[0] > Convert.ToDouble(value) && device.ChannelMinValue[0] != null)
                                {
                                    device.ChannelMinValue[0] = Convert.ToDouble(value);
                                }
                                // The mean is updated in place instead of keeping a sum: avg +=
                                // (value - avg) / count. For example, avg 10 after two samples,
                                // then value 16 with count 3, gives 10 + 6 / 3 = 12, which is the
                                // mean of 10, 10 and 16.
                                device.ChannelAvgValue[0] += (Convert.ToDouble(value) - device.ChannelAvgValue[0]) / device.ChannelValueCount[0];
                                // The running average is rounded to 4 decimals after each update.
                                // The next update starts from this rounded figure, not from the
                                // exact mean.
                                device.ChannelAvgValue[0] = Math.Round(device.ChannelAvgValue[0].Value, 4);
                            }
                            // All three statistics hold a value by this point, after seeding or
                            // after the update, so reading .Value gives the figures to display.
                            double ChannelMaxValue = device.ChannelMaxValue[0].Value;
                            double ChannelMinValue = device.ChannelMinValue[0].Value;
                            double ChannelAvgValue = device.ChannelAvgValue[0].Value;
                            // The statistics cells use the same CustomUnits suffix rule as the
                            // value cell.
                            if (Settings.Default.CustomUnits != "")
                            {
                                ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clAvgValue"].Value = ChannelAvgValue + Settings.Default.CustomUnits;
                                ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMinValue"].Value = ChannelMinValue + Settings.Default.CustomUnits;
                                ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMaxValue"].Value = ChannelMaxValue + Settings.Default.CustomUnits;
                            }
                            else
                            {
                                ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clAvgValue"].Value = ChannelAvgValue;
                                ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMinValue"].Value = ChannelMinValue;
                                ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMaxValue"].Value = ChannelMaxValue;
                            }
                        }
                        else
                        {
                            // With no ChannelValue1 set, all four derived cells are blanked. The
                            // stored counter and extremes are left as they are.
                            ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clValue"].Value = null;
                            ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clAvgValue"].Value = null;
                            ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMinValue"].Value = null;
                            ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMaxValue"].Value = null;
                        }
                        // The alarm limits are compared with the raw reading in volts, not with
                        // the displayed unit. VoltageHeightAlarmValue and VoltageLowAlarmValue are
                        // therefore in volts whatever VoltageUnit says. Either check alone turns
                        // the row red.
                        if (device.Voltage1 > device.VoltageHeightAlarmValue[i])
                        {
                            ArryModel.gvVoltages[device.MAC + "_" + j].DefaultCellStyle.ForeColor = Color.Red;
                        }
                        if (device.Voltage1 < device.VoltageLowAlarmValue[i])
                        {
                            ArryModel.gvVoltages[device.MAC + "_" + j].DefaultCellStyle.ForeColor = Color.Red;
                        }
                    }
                    else
                    {
                        // An out-of-band reading shows "Overflow" and runs no alarm checks, so the
                        // row keeps the green colour set at the start of the pass.
                        ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clVoltage"].Value = "Overflow";
                        if (device.ChannelValue1[0] != null)
                        {
                            // The derived cell also shows Overflow, but only on a channel that has
                            // ChannelValue1 set. Its avg, min and max cells keep their last
                            // values.
                            ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clValue"].Value = "Overflow";
                        }
                        // The stored derived value is cleared so no stale value is kept for this
                        // channel, while its counter and extremes stay untouched.
                        device.ChannelValue[0] = null;
                    }
                }
                // Block for channel 2: the same steps as channel 1, using Voltage2 and slot 1.
                if (i == 1)
                {
                    if (device.Voltage2 > Lowervoltage && device.Voltage2 < VoltageCeiling)
                    {
                        if (Settings.Default.VoltageUnit)
                        {
                            ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clVoltage"].Value = device.Voltage2 + "V";
                        }
                        else
                        {
                            ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clVoltage"].Value = Math.Round(device.Voltage2 * 1000, 4) + "mV";
                        }
                        // Same rule as channel 1: ChannelValue1[1] switches on the derived value,
                        // and ChannelValue2[1] must then also be set.
                        if (device.ChannelValue1[1] != null)
                        {
                            double a = 0;
                            if (Settings.Default.VoltageUnit)
                            {
                                a = device.Voltage2;
                            }
                            else
                            {
                                a = Math.Round(device.Voltage2 * 1000, 4);
                            }

                            double value = MathCalculate(a, device.ChannelValue1[1].Value.ToString(), device.ChannelValue2[1].Value.ToString(), device.ChannelOperator[1]);
                            device.ChannelValue[1] = Math.Round(value, 4);
                            if (Settings.Default.CustomUnits != "") ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clValue"].Value = device.ChannelValue[1] + Settings.Default.CustomUnits;
                            else ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clValue"].Value = device.ChannelValue[1];
                            // First-sample seeding for slot 1, as for channel 1.
                            if (device.ChannelMaxValue[1] == null && device.ChannelMinValue[1] == null && device.ChannelAvgValue[1] == null)
                            {
                                device.ChannelValueCount[1]++;
                                device.ChannelAvgValue[1] = Convert.ToDouble(value);
                                device.ChannelMaxValue[1] = Convert.ToDouble(value);
                                device.ChannelMinValue[1] = Convert.ToDouble(value);
                            }
                            else
                            {
                                try
                                {
                                    device.ChannelValueCount[1]++;
                                }
                                catch (Exception)
                                {
                                    device.ChannelValueCount[1] = 2;
                                }
                                if (device.ChannelMaxValue[1] < Convert.ToDouble(value) && device.ChannelMaxValue[1] != null)
                                {
                                    device.ChannelMaxValue[1] = Convert.ToDouble(value);
                                }
                                if (device.ChannelMinValue[1] > Convert.ToDouble(value) && device.ChannelMinValue[1] != null)
                                {
                                    device.ChannelMinValue[1] = Convert.ToDouble(value);
                                }
                                // Incremental mean for slot 1. It depends on the counter raised
                                // just above.
                                device.ChannelAvgValue[1] += (Convert.ToDouble(value) - device.ChannelAvgValue[1]) / device.ChannelValueCount[1];
                                device.ChannelAvgValue[1] = Math.Round(device.ChannelAvgValue[1].Value, 4);
                            }
                            double ChannelMaxValue = device.ChannelMaxValue[1].Value;
                            double ChannelMinValue = device.ChannelMinValue[1].Value;
                            double ChannelAvgValue = device.ChannelAvgValue[1].Value;
                            if (Settings.Default.CustomUnits != "")
                            {
                                ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clAvgValue"].Value = ChannelAvgValue + Settings.Default.CustomUnits;
                                ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMinValue"].Value = ChannelMinValue + Settings.Default.CustomUnits;
                                ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMaxValue"].Value = ChannelMaxValue + Settings.Default.CustomUnits;
                            }
                            else
                            {
                                ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clAvgValue"].Value = ChannelAvgValue;
                                ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMinValue"].Value = ChannelMinValue;
                                ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMaxValue"].Value = ChannelMaxValue;
                            }
                        }
                        else
                        {
                            ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clValue"].Value = null;
                            ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clAvgValue"].Value = null;
                            ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMinValue"].Value = null;
                            ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMaxValue"].Value = null;
                        }
                        // Channel 2 alarm limits come from slot 1 and are compared in volts.
                        if (device.Voltage2 > device.VoltageHeightAlarmValue[i])
                        {
                            ArryModel.gvVoltages[device.MAC + "_" + j].DefaultCellStyle.ForeColor = Color.Red;
                        }
                        if (device.Voltage2 < device.VoltageLowAlarmValue[i])
                        {
                            ArryModel.gvVoltages[device.MAC + "_" + j].DefaultCellStyle.ForeColor = Color.Red;
                        }
                    }
                    else
                    {
                        // Out-of-band handling for channel 2: Overflow text, with the stored value
                        // cleared and the statistics kept.
                        ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clVoltage"].Value = "Overflow";
                        if (device.ChannelValue1[1] != null) ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clValue"].Value = "Overflow";
                        device.ChannelValue[1] = null;
                    }
                }
                // Block for channel 3: the same steps, using Voltage3 and slot 2.
                if (i == 2)
                {
                    if (device.Voltage3 > Lowervoltage && device.Voltage3 < VoltageCeiling)
                    {
                        if (Settings.Default.VoltageUnit)
                        {
                            ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clVoltage"].Value = device.Voltage3 + "V";
                        }
                        else
                        {
                            ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clVoltage"].Value = Math.Round(device.Voltage3 * 1000, 4) + "mV";
                        }
                        if (device.ChannelValue1[2] != null)
                        {
                            double a = 0;
                            if (Settings.Default.VoltageUnit)
                            {
                                a = device.Voltage3;
                            }
                            else
                            {
                                a = Math.Round(device.Voltage3 * 1000, 4);
                            }

                            // Derived value for slot 2, computed from the unit-dependent input a.
                            double value = MathCalculate(a, device.ChannelValue1[2].Value.ToString(), device.ChannelValue2[2].Value.ToString(), device.ChannelOperator[2]);
                            device.ChannelValue[2] = Math.Round(value, 4);
                            if (Settings.Default.CustomUnits != "") ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clValue"].Value = device.ChannelValue[2] + Settings.Default.CustomUnits;
                            else ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clValue"].Value = device.ChannelValue[2];
                            // First-sample seeding for slot 2.
                            if (device.ChannelMaxValue[2] == null && device.ChannelMinValue[2] == null && device.ChannelAvgValue[2] == null)
                            {
                                device.ChannelValueCount[2]++;
                                device.ChannelAvgValue[2] = Convert.ToDouble(value);
                                device.ChannelMaxValue[2] = Convert.ToDouble(value);
                                device.ChannelMinValue[2] = Convert.ToDouble(value);
                            }
                            else
                            {
                                try
                                {
                                    device.ChannelValueCount[2]++;
                                }
                                catch (Exception)
                                {
                                    device.ChannelValueCount[2] = 2;
                                }
                                if (device.ChannelMaxValue[2] < Convert.ToDouble(value) && device.ChannelMaxValue[2] != null)
                                {
                                    device.ChannelMaxValue[2] = Convert.ToDouble(value);
                                }
                                if (device.ChannelMinValue[2] > Convert.ToDouble(value) && device.ChannelMinValue[2] != null)
                                {
                                    device.ChannelMinValue[2] = Convert.ToDouble(value);
                                }
                                // Incremental mean for slot 2, rounded to 4 decimals on the next
                                // line.
                                device.ChannelAvgValue[2] += (Convert.ToDouble(value) - device.ChannelAvgValue[2]) / device.ChannelValueCount[2];
                                device.ChannelAvgValue[2] = Math.Round(device.ChannelAvgValue[2].Value, 4);
                            }
                            double ChannelMaxValue = device.ChannelMaxValue[2].Value;
                            double ChannelMinValue = device.ChannelMinValue[2].Value;
                            double ChannelAvgValue = device.ChannelAvgValue[2].Value;
                            if (Settings.Default.CustomUnits != "")
                            {
                                ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clAvgValue"].Value = ChannelAvgValue + Settings.Default.CustomUnits;
                                ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMinValue"].Value = ChannelMinValue + Settings.Default.CustomUnits;
                                ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMaxValue"].Value = ChannelMaxValue + Settings.Default.CustomUnits;
                            }
                            else
                            {
                                ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clAvgValue"].Value = ChannelAvgValue;
                                ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMinValue"].Value = ChannelMinValue;
                                ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMaxValue"].Value = ChannelMaxValue;
                            }
                        }
                        else
                        {
                            ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clValue"].Value = null;
                            ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clAvgValue"].Value = null;
                            ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMinValue"].Value = null;
                            ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMaxValue"].Value = null;
                        }
                        // Channel 3 alarm limits come from slot 2 and are compared in volts.
                        if (device.Voltage3 > device.VoltageHeightAlarmValue[i])
                        {
                            ArryModel.gvVoltages[device.MAC + "_" + j].DefaultCellStyle.ForeColor = Color.Red;
                        }
                        if (device.Voltage3 < device.VoltageLowAlarmValue[i])
                        {
                            ArryModel.gvVoltages[device.MAC + "_" + j].DefaultCellStyle.ForeColor = Color.Red;
                        }
                    }
                    else
                    {
                        // Out-of-band handling for channel 3, as for the other channels.
                        ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clVoltage"].Value = "Overflow";
                        if (device.ChannelValue1[2] != null) ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clValue"].Value = "Overflow";
                        device.ChannelValue[2] = null;
                    }
                }
                // Block for channel 4: the same steps, using Voltage4 and slot 3.
                if (i == 3)
                {
                    if (device.Voltage4 > Lowervoltage && device.Voltage4 < VoltageCeiling)
                    {
                        if (Settings.Default.VoltageUnit)
                        {
                            ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clVoltage"].Value = device.Voltage4 + "V";
                        }
                        else
                        {
                            ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clVoltage"].Value = Math.Round(device.Voltage4 * 1000, 4) + "mV";
                        }
                        if (device.ChannelValue1[3] != null)
                        {
                            double a = 0;
                            if (Settings.Default.VoltageUnit)
                            {
                                a = device.Voltage4;
                            }
                            else
                            {
                                a = Math.Round(device.Voltage4 * 1000, 4);
                            }

                            // Derived value for slot 3.
                            double value = MathCalculate(a, device.ChannelValue1[3].Value.ToString(), device.ChannelValue2[3].Value.ToString(), device.ChannelOperator[3]);
                            device.ChannelValue[3] = Math.Round(value, 4);
                            if (Settings.Default.CustomUnits != "") ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clValue"].Value = device.ChannelValue[3] + Settings.Default.CustomUnits;
                            else ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clValue"].Value = device.ChannelValue[3];
                            // First-sample seeding for slot 3.
                            if (device.ChannelMaxValue[3] == null && device.ChannelMinValue[3] == null && device.ChannelAvgValue[3] == null)
                            {
                                device.ChannelValueCount[3]++;
                                device.ChannelAvgValue[3] = Convert.ToDouble(value);
                                device.ChannelMaxValue[3] = Convert.ToDouble(value);
                                device.ChannelMinValue[3] = Convert.ToDouble(value);
                            }
                            else
                            {
                                try
                                {
                                    device.ChannelValueCount[3]++;
                                }
                                catch (Exception)
                                {
                                    device.ChannelValueCount[3] = 2;
                                }
                                if (device.ChannelMaxValue[3] < Convert.ToDouble(value) && device.ChannelMaxValue[3] != null)
                                {
                                    device.ChannelMaxValue[3] = Convert.ToDouble(value);
                                }
                                if (device.ChannelMinValue[3] > Convert.ToDouble(value) && device.ChannelMinValue[3] != null)
                                {
                                    device.ChannelMinValue[3] = Convert.ToDouble(value);
                                }
                                // Incremental mean for slot 3.
                                device.ChannelAvgValue[3] += (Convert.ToDouble(value) - device.ChannelAvgValue[3]) / device.ChannelValueCount[3];
                                device.ChannelAvgValue[3] = Math.Round(device.ChannelAvgValue[3].Value, 4);
                            }
                            double ChannelMaxValue = device.ChannelMaxValue[3].Value;
                            double ChannelMinValue = device.ChannelMinValue[3].Value;
                            double ChannelAvgValue = device.ChannelAvgValue[3].Value;
                            if (Settings.Default.CustomUnits != "")
                            {
                                ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clAvgValue"].Value = ChannelAvgValue + Settings.Default.CustomUnits;
                                ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMinValue"].Value = ChannelMinValue + Settings.Default.CustomUnits;
                                ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMaxValue"].Value = ChannelMaxValue + Settings.Default.CustomUnits;
                            }
                            else
                            {
                                ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clAvgValue"].Value = ChannelAvgValue;
                                ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMinValue"].Value = ChannelMinValue;
                                ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMaxValue"].Value = ChannelMaxValue;
                            }
                        }
                        else
                        {
                            // The derived cells are blanked as in the other channels. Only the
                            // order of the assignments differs.
                            ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clValue"].Value = null;
                            ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clAvgValue"].Value = null;
                            ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMaxValue"].Value = null;
                            ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMinValue"].Value = null;
                        }
                        // Channel 4 alarm limits come from slot 3 and are compared in volts.
                        if (device.Voltage4 > device.VoltageHeightAlarmValue[i])
                        {
                            ArryModel.gvVoltages[device.MAC + "_" + j].DefaultCellStyle.ForeColor = Color.Red;
                        }
                        if (device.Voltage4 < device.VoltageLowAlarmValue[i])
                        {
                            ArryModel.gvVoltages[device.MAC + "_" + j].DefaultCellStyle.ForeColor = Color.Red;
                        }
                    }
                    else
                    {
                        // Out-of-band handling for channel 4.
                        ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clVoltage"].Value = "Overflow";
                        if (device.ChannelValue1[3] != null) ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clValue"].Value = "Overflow";
                        device.ChannelValue[3] = null;
                    }
                }
                // This step runs for every row, whether the reading was in band or not. A null
                // MaxVoltage slot shows "error". Otherwise the figure is rounded to 4 decimals in
                // the chosen unit. For example, 1.23456789 V shows as "1.2346V", or as
                // "1234.5679mV" when millivolts are chosen.
                if (device.MaxVoltage[i] != null)
                {
                    if (Settings.Default.VoltageUnit) ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMaxVoltage"].Value = Math.Round(device.MaxVoltage[i].Value, 4) + "V";
                    else ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMaxVoltage"].Value = Math.Round(device.MaxVoltage[i].Value * 1000, 4) + "mV";
                }
                else ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMaxVoltage"].Value = "error";

                // Same display rule for the minimum voltage of this channel, with "error" when the
                // slot is null.
                if (device.MinVoltage[i] != null)
                {
                    if (Settings.Default.VoltageUnit) ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMinVoltage"].Value = Math.Round(device.MinVoltage[i].Value, 4) + "V";
                    else ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMinVoltage"].Value = Math.Round(device.MinVoltage[i].Value * 1000, 4) + "mV";
                    
                }
                else ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clMinVoltage"].Value = "error";

                // Same display rule for the average voltage of this channel, with "error" when the
                // slot is null.
                if (device.AvgVoltage[i] != null)
                {
                    if (Settings.Default.VoltageUnit) ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clAvgVoltage"].Value = Math.Round(device.AvgVoltage[i].Value, 4) + "V";
                    else ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clAvgVoltage"].Value = Math.Round(device.AvgVoltage[i].Value * 1000, 4) + "mV";
                }
                else ArryModel.gvVoltages[device.MAC + "_" + j].Cells["clAvgVoltage"].Value = "error";
                // Raising i here keeps it equal to j - 1 on the next pass. If this line were
                // moved, rows would be filled from the wrong channel's arrays.
                i++;
            }
        }
    }
}
