/*
 * Refreshes the real-time probe table and related views for network devices. BindRealTemp takes
 * one device's probe readings and sorts each reading into valid, error or overflow by probe type.
 * It keeps running min, max and average values on the probe objects and writes formatted text into
 * grid rows stored in ArryModel.gvrows. It then colours each row by alarm limits and can raise a
 * smoke alarm with sound. RemoveGvRow and the two UpdateRealTemp overloads remove rows, re-key
 * rows and retitle chart series when a device is dropped, changes IP or is renamed. The remaining
 * handlers open MDI child forms, close a captioned message box, restart the program at a set time
 * and exit the process.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TcpTest.Model;
using TcpTest.ADL;
using System.Threading;
using _1W340.ADL;
namespace _1W340
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Custom accessors for the event whose backing delegate is the field ab, which
        /// BindRealTemp calls directly. Add and remove each run a compare-and-swap loop. They build
        /// the combined or reduced delegate from a snapshot, swap it into ab only if ab still
        /// equals that snapshot, and retry if another thread changed ab in between.
        /// </summary>
        public event EventShowDataTime EventShowTime
        {
            add
            {
                EventShowDataTime eventShowDataTime = ab;
                EventShowDataTime value2;
                do
                {
                    value2 = eventShowDataTime;
                    EventShowDataTime value3 = (EventShowDataTime)Delegate.Combine(value2, value);
                    // CompareExchange returns the value ab held before the call, so the loop ends
                    // only when that value is the snapshot the new delegate was built from.
                    eventShowDataTime = System.Threading.Interlocked.CompareExchange<EventShowDataTime>(ref ab, value3, value2);
                }
                while (eventShowDataTime != value2);
            }
            remove
            {
                EventShowDataTime eventShowDataTime = ab;
                EventShowDataTime value2;
                do
                {
                    value2 = eventShowDataTime;
                    EventShowDataTime value3 = (EventShowDataTime)Delegate.Remove(value2, value);
                    eventShowDataTime = System.Threading.Interlocked.CompareExchange<EventShowDataTime>(ref ab, value3, value2);
                }
                while (eventShowDataTime != value2);
            }
        }

        /// <summary>
        /// 绑定实时数据
        /// </summary>
        public void BindRealTemp(DeviceModel device)
        {
            // Any exception in this block, such as a missing grid row key or a bad number in a
            // setting, is swallowed. The update for this device simply stops, and probes after the
            // failing one keep their old cell values.
            try
            {
                @set svalue;

                // TcpCommand.smokes is keyed by the real Ip, while the grid rows use HideIp. yanwu
                // becomes "ON" whenever the key exists, whatever the stored status text is.
                if (TcpCommand.smokes.ContainsKey(device.Ip))
                {
                    svalue = new @set(setvalue);
                    // The alarm fires only when the stored status contains "On" and the device
                    // edition is 1W340K. Invoke runs setvalue on the UI thread with the hidden IP
                    // and the message, and the alarm is then written by CSVDemo.
                    if (TcpCommand.smokes[device.Ip].Contains("On") && device.editionInfo.Contains("1W340K"))
                    {
                        this.Invoke(svalue, device.HideIp, "Smoke Waring");
                        CSVDemo.writeAlarm(device);
                        //声音报警
                        if (_1W340.Properties.Settings.Default.SoundFunction)
                        {
                            // Sound is played only when the setting allows it. It uses the
                            // configured file path, and isplay records that playback was started.
                            axWindowsMediaPlayer1.URL = _1W340.Properties.Settings.Default.SoundPath;
                            axWindowsMediaPlayer1.Ctlcontrols.play();
                            var state = axWindowsMediaPlayer1.playState;
                            isplay = true;
                        }
                    }
                    yanwu = "ON";
                }
                else
                {
                    yanwu = "null";
                }
                // Each probe is handled independently. The strings below hold the text for the
                // current, max, min and average columns of temperature and humidity.
                foreach (TantouModel item in device.Tantoulist)
                {
                    string celsius = "";
                    string maxtem = "";
                    string mintem = "";
                    string avgtem = "";
                    string maxhum = "";
                    string hum = "";
                    string minHum = "";
                    string avghum = "";
                    double mintemvalue = 0;
                    double maxtemvalue = 0;
                    double currentvalue = 0;
                    // A humidity reading equal to this value is shown as "error" rather than
                    // "Overflow", and it is left out of the humidity limit checks.
                    double ovreflow = 0.1;
                    string errorstr = "";

                    // The probe type sets the valid range [mintemvalue, maxtemvalue] and
                    // currentvalue, a reading shown as "error" instead of "Overflow". For a
                    // DS18B20, a reading of -2048 gives "error", while 150 gives "Overflow". An
                    // unrecognised type keeps all three at 0, so only a reading of exactly 0
                    // counts as valid and anything else is "Overflow".
                    if (item.TantouType == "Max6675")
                    {

                        // For Max6675 probes the limits depend on the device type. Types other
                        // than "E" and "G" keep the zero defaults described above.
                        if (device.Type == "E")
                        {
                            mintemvalue = -210;
                            maxtemvalue = 1023.4;
                            currentvalue = 1023.75;
                        }
                        else if (device.Type == "G")
                        {
                            mintemvalue = -199.4;
                            maxtemvalue = 1799.4;
                            currentvalue = 2000;
                        }


                    }
                    else if (item.TantouType == "DS18B20")
                    {
                        mintemvalue = -49.4;
                        maxtemvalue = 119.4;
                        currentvalue = -2048;

                    }
                    else if (item.TantouType == "FM75")
                    {
                        mintemvalue = -39.4;
                        maxtemvalue = 119.4;
                        currentvalue = 128;
                    }
                    else if (item.TantouType == "SH10")
                    {
                        mintemvalue = -39.4;
                        maxtemvalue = 122.4;
                        currentvalue = 287.68;
                    }
                    else if (item.TantouType == "_A")
                    {
                        mintemvalue = -1000;
                        maxtemvalue = 1000;
                        currentvalue = 1000;
                        // For _A and _V probes, errorstr becomes the unit suffix. It also forces
                        // the unconverted formatting branch and clears the humidity and smoke
                        // cells further down.
                        errorstr = "A";
                    }
                    else if (item.TantouType == "_V")
                    {
                        mintemvalue = -1000;
                        maxtemvalue = 1000;
                        currentvalue = 1000;
                        errorstr = "V";
                    }
                    try
                    {
                        // CurreHum and CurreTem are overwritten for every probe, so after the loop
                        // they hold the last probe's values. A failed parse leaves both fields
                        // unchanged.
                        CurreHum = item.Hum != null ? double.Parse(item.Hum.ToString()) : 0.0f;
                        CurreTem = item.Tem;

                    }
                    catch
                    { }
                    // Isload false means this probe has no baseline yet, so the first in-range
                    // reading seeds max, min and average with itself.
                    if (!item.Isload)
                    {
                        if (item.Tem >= mintemvalue && item.Tem <= maxtemvalue)
                        {
                            // When Units is false and the probe is not _A or _V, only the display
                            // is converted (32 plus the reading times canshu, suffix "F"). The
                            // stored statistics stay in raw units.
                            if (Properties.Settings.Default.Units == false && errorstr == "")
                            {
                                item.Avgtem = item.Maxtem =
                              item.Mintem = item.Tem;
                                celsius = (32 + (item.Tem * canshu)).ToString("F2") + "F";
                                maxtem = (32 + (item.Tem * canshu)).ToString("F2") + "F";
                                mintem = (32 + (item.Tem * canshu)).ToString("F2") + "F";
                                avgtem = (32 + (item.Tem * canshu)).ToString("F2") + "F";
                            }
                            else
                            {
                                item.Avgtem = item.Maxtem =
                           item.Mintem = item.Tem;
                                celsius = item.Tem.ToString("F2") + "C";
                                maxtem = item.Tem.ToString("F2") + "C";
                                mintem = item.Tem.ToString("F2") + "C";
                                avgtem = item.Tem.ToString("F2") + "C";
                            }
                            // SH10 probes are not marked loaded here; that happens only on a valid
                            // humidity reading further down. An SH10 with valid temperature but
                            // invalid humidity is therefore re-seeded on every call.
                            if (item.TantouType != "SH10")
                            {
                                item.Isload = true;
                                item.Avgcount = 1;
                            }

                        }
                        else
                        {
                            // Out-of-range readings leave the stored statistics untouched. Only
                            // the sentinel value is labelled "error", and any other value is
                            // labelled "Overflow".
                            if (currentvalue == item.Tem)
                            {
                                celsius = "error";
                                maxtem = "error";
                                mintem = "error";
                                avgtem = "error";

                            }
                            else
                            {
                                celsius = "Overflow";
                                maxtem = "Overflow";
                                mintem = "Overflow";
                                avgtem = "Overflow";
                            }
                        }
                        if (item.TantouType == "SH10")
                        {
                            // Valid humidity is 1 up to but not including 100. If Hum is null, the
                            // lifted comparisons are false and Hum == ovreflow is also false, so a
                            // null reading shows "Overflow".
                            if ((item.Hum < 100 && item.Hum >= 1 && item.Hum != null))
                            {

                                item.Minhum = item.Avghum = item.Maxhum = (double)item.Hum;
                                hum = maxhum = minHum = avghum = ((double)(item.Hum)).ToString("F2");
                                item.Isload = true;
                                item.Avgcount = 1;
                            }
                            else
                            {
                                if (item.Hum == ovreflow)
                                {
                                    hum = maxhum = minHum = avghum = "error";
                                }
                                else
                                {
                                    hum = maxhum = minHum = avghum = "Overflow";
                                }
                            }
                        }
                    }

                    else
                    {
                        // Later readings update the statistics, but only when the temperature is
                        // in range. An out-of-range reading neither counts toward the average nor
                        // moves max or min.
                        if (item.Tem >= mintemvalue && item.Tem <= maxtemvalue)
                        {
                            try
                            {
                                // If the increment throws, the count restarts at 2 and the
                                // exception message is shown.
                                item.Avgcount++;
                            }
                            catch (Exception er)
                            {
                                item.Avgcount = 2;
                                System.Windows.Forms.MessageBox.Show(er.Message);

                            }
                            if (Properties.Settings.Default.Units == false && errorstr == "")
                            {
                                // Max and min move only when the new reading lies beyond them by
                                // less than 5. With Maxtem 30, a reading of 34.9 raises the max to
                                // 34.9, but 36 leaves it at 30. Such jumps still enter the
                                // average.
                                if (item.Tem > item.Maxtem && item.Tem - item.Maxtem < 5)
                                {
                                    item.Maxtem = item.Maxtem < item.Tem ? item.Tem : item.Maxtem;
                                }
                                if (item.Tem < item.Mintem && item.Mintem - item.Tem < 5)
                                {
                                    item.Mintem = item.Mintem > item.Tem ? item.Tem : item.Mintem;
                                }
                                // Running mean, avg += (x - avg) / n. With avg 20, n 2 and x 24
                                // the result is 22; then n 3 and x 25 gives 23, the mean of 20, 24
                                // and 25.
                                item.Avgtem = (item.Tem - item.Avgtem) / item.Avgcount + item.Avgtem;
                                celsius = (32 + (item.Tem * canshu)).ToString("F2") + "F";
                                maxtem = (32 + (item.Maxtem * canshu)).ToString("F2") + "F";
                                mintem = (32 + (item.Mintem * canshu)).ToString("F2") + "F";
                                avgtem = (32 + (item.Avgtem * canshu)).ToString("F2") + "F";
                            }
                            else
                            {
                                if (item.Tem > item.Maxtem && item.Tem - item.Maxtem < 5)
                                {
                                    item.Maxtem = item.Maxtem < item.Tem ? item.Tem : item.Maxtem;
                                }
                                if (item.Tem < item.Mintem && item.Mintem - item.Tem < 5)
                                {
                                    item.Mintem = item.Mintem > item.Tem ? item.Tem : item.Mintem;
                                }
                                item.Avgtem = (item.Tem - item.Avgtem) / item.Avgcount + item.Avgtem;
                                celsius = item.Tem.ToString("F2") + "C";
                                maxtem = item.Maxtem.ToString("F2") + "C";
                                mintem = item.Mintem.ToString("F2") + "C";
                                avgtem = item.Avgtem.ToString("F2") + "C";
                            }
                        }
                        else
                        {
                            if (currentvalue == item.Tem)
                            {
                                celsius = "error";
                                maxtem = "error";
                                mintem = "error";
                                avgtem = "error";

                            }
                            else
                            {
                                celsius = "Overflow";
                                maxtem = "Overflow";
                                mintem = "Overflow";
                                avgtem = "Overflow";
                            }
                        }
                        // Humidity max and min have no 5-unit jump guard. The humidity average
                        // shares Avgcount with temperature, which is not incremented when the
                        // temperature was out of range this time.
                        if (item.TantouType == "SH10")
                        {
                            if ((item.Hum < 100 && item.Hum >= 1 && item.Hum != null))
                            {

                                item.Maxhum = item.Maxhum < (double)item.Hum ? (double)item.Hum : item.Maxhum;
                                item.Minhum = item.Minhum > (double)item.Hum ? (double)item.Hum : item.Minhum;
                                item.Avghum = ((double)item.Hum - item.Avghum) / item.Avgcount + item.Avghum;
                                hum = ((double)item.Hum).ToString("F2");
                                maxhum = item.Maxhum.ToString("F2");
                                minHum = item.Minhum.ToString("F2");
                                avghum = item.Avghum.ToString("F2");
                            }
                            else
                            {
                                if (item.Hum == ovreflow)
                                {
                                    hum = maxhum = minHum = avghum = "error";
                                }
                                else
                                {
                                    hum = maxhum = minHum = avghum = "Overflow";
                                }
                            }
                        }
                    }
                    // Recomputes device-wide Maxtem and Mintem from every probe on each pass of
                    // the outer loop. A device value of 0 counts as unset and is replaced by the
                    // probe's value. Otherwise the device max can only rise and the device min can
                    // only fall across calls.
                    foreach (TantouModel item2 in device.Tantoulist)
                    {
                        if (device.Maxtem == 0)
                        {
                            device.Maxtem = item2.Maxtem;
                        }
                        if (device.Mintem == 0)
                        {
                            device.Mintem = item2.Mintem;
                        }
                        if (device.Maxtem < item2.Maxtem)
                        {
                            device.Maxtem = item2.Maxtem;
                        }
                        if (device.Mintem > item2.Mintem)
                        {
                            device.Mintem = item2.Mintem;
                        }
                    }
                    // Rows are keyed "HideIp:Tantouname". A missing key throws, and the outer
                    // catch ends the update for the rest of the probes.
                    string columnName = device.HideIp + ":" + item.Tantouname;
                    int cullen = ArryModel.gvrows[columnName].Cells.Count;

                    // Column layout: 3 to 6 hold current, max, min and average temperature, 7 to
                    // 10 hold the same for humidity, and 11 holds smoke. For _A and _V probes the
                    // C or F suffix is swapped for the unit, so "12.50C" becomes "12.50A", and
                    // columns 7 to 11 are blanked.
                    if (errorstr.Length > 0)
                    {
                        ArryModel.gvrows[columnName].Cells[3].Value = celsius.Replace("C", "").Replace("F", "") + errorstr;
                        ArryModel.gvrows[columnName].Cells[4].Value = maxtem.Replace("C", "").Replace("F", "") + errorstr;
                        ArryModel.gvrows[columnName].Cells[5].Value = mintem.Replace("C", "").Replace("F", "") + errorstr;
                        ArryModel.gvrows[columnName].Cells[6].Value = avgtem.Replace("C", "").Replace("F", "") + errorstr;
                        ArryModel.gvrows[columnName].Cells[7].Value = "";
                        ArryModel.gvrows[columnName].Cells[8].Value = "";
                        ArryModel.gvrows[columnName].Cells[9].Value = "";
                        ArryModel.gvrows[columnName].Cells[10].Value = "";
                        ArryModel.gvrows[columnName].Cells[11].Value = "";
                    }
                    else
                    {
                        ArryModel.gvrows[columnName].Cells[3].Value = celsius;
                        ArryModel.gvrows[columnName].Cells[4].Value = maxtem;
                        ArryModel.gvrows[columnName].Cells[5].Value = mintem;
                        ArryModel.gvrows[columnName].Cells[6].Value = avgtem;
                        ArryModel.gvrows[columnName].Cells[7].Value = hum;
                        ArryModel.gvrows[columnName].Cells[8].Value = maxhum;
                        ArryModel.gvrows[columnName].Cells[9].Value = minHum;
                        ArryModel.gvrows[columnName].Cells[10].Value = avghum;
                        // Only 1W340K devices show smoke status: the raw text stored for the Ip,
                        // or "Off" when no entry exists.
                        if (device.editionInfo.Contains("1W340K"))
                        {
                            try
                            {
                                ArryModel.gvrows[columnName].Cells[11].Value = TcpCommand.smokes[device.Ip];
                            }
                            catch
                            {
                                ArryModel.gvrows[columnName].Cells[11].Value = "Off";
                            }
                        }
                        else
                        {
                            ArryModel.gvrows[columnName].Cells[11].Value = "";
                        }
                    }

                    // isalarm becomes true if any enabled limit is crossed. Readings equal to the
                    // sentinel are skipped, but overflow readings are still compared.
                    bool isalarm = false;
                    // Devices not of type "E" check per-probe temperature limits, humidity limits
                    // when the device has SHT10 probes, and the two global temperature settings.
                    // Type "E" devices check only the per-probe temperature limits.
                    if (device.Type != "E")
                    {
                        // AlarmValue acts as the upper temperature limit and DelayValue as the
                        // lower one; each is checked only when set.
                        if (item.AlarmValue != null)
                        {
                            if (item.Tem != currentvalue)
                            {
                                if (item.Tem > (double)item.AlarmValue)
                                {
                                    isalarm = true;
                                }

                            }
                        }
                        if (item.DelayValue != null)
                        {
                            if (item.Tem != currentvalue)
                            {
                                if (item.Tem < (double)item.DelayValue)
                                {
                                    isalarm = true;
                                }
                            }
                        }
                        if (device.Sht10Count > 0)
                        {
                            if (item.HumiUpperlimit != null)
                            {
                                if (item.Hum != ovreflow)
                                {
                                    if (item.Hum > item.HumiUpperlimit)
                                    {
                                        isalarm = true;
                                    }
                                }
                            }
                            if (item.HumiLowerlimit != null)
                            {
                                if (item.Hum != ovreflow)
                                {
                                    if (item.Hum < item.HumiLowerlimit)
                                    {
                                        isalarm = true;
                                    }
                                }
                            }
                        }
                        if (Properties.Settings.Default.TemAlerting != "" && Properties.Settings.Default.TemAlerting != null)
                        {
                            double alarm = Convert.ToDouble(Properties.Settings.Default.TemAlerting);
                            if (item.Tem != currentvalue)
                            {
                                if (item.Tem > alarm)
                                {

                                    isalarm = true;
                                }
                            }
                        }

                        if (Properties.Settings.Default.Emaildelaying != "" && Properties.Settings.Default.Emaildelaying != null)
                        {
                            double alarm = Convert.ToDouble(Properties.Settings.Default.Emaildelaying);
                            if (item.Tem != currentvalue)
                            {
                                if (item.Tem < alarm)
                                {

                                    isalarm = true;
                                }
                            }
                        }

                    }
                    else
                    {
                        if (item.AlarmValue != null)
                        {
                            if (item.Tem != currentvalue)
                            {
                                if (item.Tem > (double)item.AlarmValue)
                                {
                                    isalarm = true;
                                }

                            }
                        }
                        if (item.DelayValue != null)
                        {
                            if (item.Tem != currentvalue)
                            {
                                if (item.Tem < (double)item.DelayValue)
                                {
                                    isalarm = true;
                                }
                            }
                        }

                    }

                    // Blocks the calling thread for 100 ms per probe, so a device with 8 probes
                    // takes at least 800 ms.
                    Thread.Sleep(100);
                    if (isalarm) ArryModel.gvrows[columnName].DefaultCellStyle.ForeColor = Color.Red;
                    else ArryModel.gvrows[columnName].DefaultCellStyle.ForeColor = Color.Green;
                }
                // A device with no probes has a single row keyed by HideIp alone, and it is marked
                // off line.
                if (device.Tantoulist.Count == 0)
                {
                    ArryModel.gvrows[device.HideIp].Cells[3].Value = "off line";
                    ArryModel.gvrows[device.HideIp].DefaultCellStyle.ForeColor = Color.Green;
                }

                // Subscribers to EventShowTime are notified only while the MinDataShow window
                // exists and is visible.
                if (MinDataShow != null && MinDataShow.Visible)
                {
                    ab();
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Type "F" devices keep their rows in gvVoltages and rowUnitView2, matched by MAC. All
        /// other devices use gvrows and rowUnitView1, matched by HideIp.
        /// </summary>
        public void RemoveGvRow(DeviceModel deivce)
        {
            if (deivce.Type == "F")
            {
                // Matching keys are collected first and removed afterwards, because removing from
                // a Dictionary while enumerating its keys throws.
                List<string> columns = new List<string>();
                foreach (string item in ArryModel.gvVoltages.Keys)
                {
                    string column = item as string;
                    if (column.Contains(deivce.MAC))
                    {
                        columns.Add(column);
                    }
                }
                foreach (string item in columns)
                {
                    DataGridViewRow row = ArryModel.gvVoltages[item];
                    gvtest.rowUnitView2.Rows.Remove(row);
                    ArryModel.gvVoltages.Remove(item);
                }
                // When GetADDevice returns 3, only rowUnitView1 is shown and fills the form. When
                // it returns 2, only rowUnitView2 is shown, moved to rowUnitView1's spot. Any
                // other result leaves visibility as it is.
                int res = GetADDevice();
                if (res == 3)
                {
                    gvtest.rowUnitView2.Visible = false;
                    gvtest.rowUnitView1.Visible = true;

                    gvtest.rowUnitView1.Dock = DockStyle.Fill;
                }
                if (res == 2)
                {
                    gvtest.rowUnitView1.Visible = false;
                    System.Drawing.Point oldpoint = gvtest.rowUnitView1.Location;
                    gvtest.rowUnitView2.Visible = true;
                    gvtest.rowUnitView2.Location = oldpoint;

                    gvtest.rowUnitView2.Dock = DockStyle.Fill;
                }
            }
            else
            {
                List<string> columns = new List<string>();
                foreach (string item in ArryModel.gvrows.Keys)
                {
                    // The key is split at ':' and the part before it must equal HideIp exactly, so
                    // the plain device row and every probe row are removed together.
                    string[] items = item.Split(':');
                    if (items[0] == deivce.HideIp)
                    {
                        columns.Add(item);
                    }
                }
                foreach (string item in columns)
                {
                    string column = item as string;
                    DataGridViewRow row = ArryModel.gvrows[column];
                    gvtest.rowUnitView1.Rows.Remove(row);
                    ArryModel.gvrows.Remove(column);
                }
                int res = GetADDevice();
                if (res == 3)
                {
                    gvtest.rowUnitView2.Visible = false;
                    gvtest.rowUnitView1.Visible = true;

                    gvtest.rowUnitView1.Dock = DockStyle.Fill;
                }
                if (res == 2)
                {
                    gvtest.rowUnitView1.Visible = false;
                    System.Drawing.Point oldpoint = gvtest.rowUnitView1.Location;
                    gvtest.rowUnitView2.Visible = true;
                    gvtest.rowUnitView2.Location = oldpoint;

                    gvtest.rowUnitView2.Dock = DockStyle.Fill;
                }
            }
        }
        /// <summary>
        /// Moves every grid row of the device from key ip to key newip and writes newip into cell
        /// 1. It then renames the temperature and humidity chart series that were labelled with the
        /// old IP.
        /// </summary>
        public void UpdateRealTemp(string ip, string newip)
        {
            Dictionary<string, DataGridViewRow> newdict = new Dictionary<string, DataGridViewRow>();
            List<string> oldkeys = new List<string>();
            foreach (string item in ArryModel.gvrows.Keys)
            {
                // Keys are "ip" or "ip:probe": only this device's keys are re-keyed.
                if (item.Split(':')[0] == ip)
                {
                    oldkeys.Add(item);
                    // The suffix after the IP is kept, so with ip "A" and newip "B" the key "A:T1"
                    // becomes "B:T1".
                    string newkey = newip + item.Substring(ip.Length);
                    int cullen = ArryModel.gvrows[item].Cells.Count;
                    ArryModel.gvrows[item].Cells[1].Value = newip;
                    DataGridViewRow value = ArryModel.gvrows[item];
                    newdict.Add(newkey, value);
                }
            }
            // Old keys are removed before new ones are added, again so gvrows is not changed while
            // it is being enumerated. Add throws if a key for newip already exists.
            foreach (string item in oldkeys)
            {
                ArryModel.gvrows.Remove(item);
            }
            foreach (string item in newdict.Keys)
            {
                DataGridViewRow newrow = newdict[item];
                ArryModel.gvrows.Add(item, newrow);
            }
            AxTeeChart.AxTChart axchartTemp = null;
            AxTeeChart.AxTChart axchartHum = null;
            // Controls.Find returns an empty array when no chart of that name exists on fic, and
            // the exception from [0] is rethrown to the caller.
            try
            {
                axchartTemp = (AxTeeChart.AxTChart)fic.Controls.Find("axchartTemp", false)[0];
                axchartHum = (AxTeeChart.AxTChart)fic.Controls.Find("axchartHum", false)[0];
            }
            catch
            {
                throw;
            }
            // The device is looked up under its new IP, so its record must already be stored with
            // newip before this runs.
            DeviceModel deviceModel = IpDAL.GetDeviceModelByIp(newip);
            if (axchartTemp != null)
            {
                // A series is matched when its LabelsSource equals "ip-TantouId". Its title
                // becomes the device name, or newip if there is no name, plus the probe's user
                // name, or its probe name if there is none.
                for (int i = 0; i < axchartTemp.SeriesCount; i++)
                {
                    string labelResource = axchartTemp.Series(i).LabelsSource;
                    foreach (TantouModel item in deviceModel.Tantoulist)
                    {
                        TantouModel tt = item as TantouModel;
                        string oldvalue = ip + "-" + tt.TantouId;
                        if (labelResource == oldvalue)
                        {
                            if (deviceModel.DeviceName == null)
                            {
                                if (tt.ProbeUserName == null)
                                    axchartTemp.Series(i).Title =
                                        newip + "-" + tt.Tantouname;
                                else axchartTemp.Series(i).Title =
                                        newip + "-" + tt.ProbeUserName;
                            }
                            else
                            {
                                if (tt.ProbeUserName == null)
                                    axchartTemp.Series(i).Title =
                                        deviceModel.DeviceName + "-" + tt.Tantouname;
                                else axchartTemp.Series(i).Title =
                                        deviceModel.DeviceName + "-" + tt.ProbeUserName;
                            }

                            // LabelsSource is rewritten to the new IP so that a later IP change
                            // can find this series again. break stops after the first matching
                            // probe.
                            axchartTemp.Series(i).LabelsSource = newip + "-" + tt.TantouId;
                            break;
                        }
                    }

                }
            }

            if (axchartHum != null)
            {
                // Same renaming as the temperature chart, applied to the humidity chart's series.
                for (int i = 0; i < axchartHum.SeriesCount; i++)
                {
                    string labelResource = axchartHum.Series(i).LabelsSource;
                    foreach (TantouModel item in deviceModel.Tantoulist)
                    {
                        TantouModel tt = item as TantouModel;
                        string oldvalue = ip + "-" + tt.TantouId;
                        if (labelResource == oldvalue)
                        {
                            if (deviceModel.DeviceName == null)
                            {
                                if (tt.ProbeUserName == null)
                                    axchartHum.Series(i).Title =
                                        newip + "-" + tt.Tantouname;
                                else axchartHum.Series(i).Title =
                                        newip + "-" + tt.ProbeUserName;
                            }
                            else
                            {
                                if (tt.ProbeUserName == null)
                                    axchartHum.Series(i).Title =
                                        deviceModel.DeviceName + "-" + tt.Tantouname;
                                else axchartHum.Series(i).Title =
                                        deviceModel.DeviceName + "-" + tt.ProbeUserName;
                            }

                            axchartHum.Series(i).LabelsSource = newip + "-" + tt.TantouId;
                            break;
                        }
                    }

                }
            }
        }
        /// <summary>
        /// 修改设备名称
        /// </summary>
        /// <param name="device"></param>
        public void UpdateRealTemp(DeviceModel device)
        {
            // Writes the device name into cell 0, since cullenth - cullenth is always 0. A null or
            // empty name leaves the cell unchanged. With no probes only the plain HideIp row
            // exists.
            if (device.Tantoulist.Count == 0)
            {
                int cullenth = ArryModel.gvrows[device.HideIp].Cells.Count;
                if (device.DeviceName != "" && device.DeviceName != null) ArryModel.gvrows[device.HideIp].Cells[cullenth - cullenth].Value = device.DeviceName;
            }
            else
            {
                foreach (TantouModel item in device.Tantoulist)
                {
                    // Every key is scanned for each probe, and the matching row also gets the
                    // probe's display name in cell 2.
                    foreach (string str in ArryModel.gvrows.Keys)
                    {
                        if (str == device.HideIp + ":" + item.Tantouname)
                        {
                            int cullenth = ArryModel.gvrows[str].Cells.Count;
                            if (device.DeviceName != "" && device.DeviceName != null) ArryModel.gvrows[str].Cells[cullenth - cullenth].Value = device.DeviceName;
                            string Tantouname = "";
                            if (item.ProbeUserName != "" && item.ProbeUserName != null)
                            {
                                Tantouname = item.ProbeUserName;
                            }
                            else
                            {
                                Tantouname = item.Tantouname;
                            }
                            ArryModel.gvrows[str].Cells[2].Value = Tantouname;
                        }

                        // The 50 ms sleeps run for every key inspected and again after every
                        // probe. For 4 probes and 20 keys that is 4 × (20 + 1) × 50 = 4200 ms.
                        Thread.Sleep(50);
                    }
                    Thread.Sleep(50);
                }
            }
        }


        #region 实时界面设置
        /// <summary>
        /// 点击实时界面设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 实时界面设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new settings window is created only when showform returns true. It receives this
            // form as mainform and is shown as an MDI child.
            if (showform("Form_Real_time_Setting"))
            {
                Form_Real_time_Setting thermofrom = new Form_Real_time_Setting();
                thermofrom.mainform = this;
                thermofrom.MdiParent = this;
                thermofrom.Show();
            }
        }
        #endregion

        #region 单机版
        private void tsmshi_Click(object sender, EventArgs e)
        {
            // Works only in single-window mode. It restores the table window to normal state at
            // (50, 20), then shows and focuses it.
            if (Properties.Settings.Default.IsOneForm)
            {
                gvtest.Location = new Point(50, 20);
                if (gvtest.WindowState == FormWindowState.Maximized || gvtest.WindowState == FormWindowState.Minimized)
                    gvtest.WindowState = FormWindowState.Normal;
                gvtest.Show();
                gvtest.Select();
            }
        }
        #endregion

        #region
        /// <summary>
        /// 告警编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 编辑ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts in-place label editing on the selected tree node, if there is one.
            if (this.treeView1.SelectedNode != null)
                this.treeView1.SelectedNode.BeginEdit();
        }

        #endregion


        #region 修改设备名称

        /// <summary>
        /// Starts in-place editing of the selected tree node's label, as the alarm edit handler
        /// does.
        /// </summary>
        private void 编辑ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (this.treeView1.SelectedNode != null)
                this.treeView1.SelectedNode.BeginEdit();
        }
        #endregion

        /// <summary>
        /// 寻找并关闭MessageBox
        /// </summary>
        private void KillMessageBox()
        {
            // Finds a top-level window whose title equals _caption and posts WM_CLOSE to it.
            // PostMessage returns without waiting, and nothing is sent if no such window is found.
            const int WM_CLOSE = 0x0010;
            //查找MessageBox窗口
            IntPtr ptr = FindWindow(null, _caption);
            if (ptr != IntPtr.Zero)
            {
                PostMessage(ptr, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Acts as a one-shot: the first tick closes the captioned message box, then the timer
        /// disables itself.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            KillMessageBox();
            timer1.Enabled = false; //关闭timer
        }




        #region 修改设备IP
        /// <summary>
        /// 修改设备IP
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 修改设备IPToolStripMenuItem_Click(object sender, EventArgs e)
        {

            string name = this.treeView1.SelectedNode == null ? null : this.treeView1.SelectedNode.Name;
            // isfouce is set before the form is looked up. A new CommunicationSet, linked to this
            // form, is created only when ShowForm returns null.
            isfouce = true;
            CommunicationSet openform = (CommunicationSet)ShowForm("CommunicationSet");


            if (openform == null)
            {
                openform = new CommunicationSet();
                openform.MdiParent = this;
                openform.mainForm = this;
                openform.Show();
            }


        }


        #endregion


        #region 修改设备子网掩码
        /// <summary>
        /// 修改设备子网掩码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 修改子网掩码ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same pattern as the IP dialog: the flag is set first, then a new UpdateNetmask form
            // is created only if ShowForm returns null.
            isfouce = true;
            UpdateNetmask updateNetmask =
                    (UpdateNetmask)ShowForm("UpdateNetmask");

            if (updateNetmask == null)
            {
                updateNetmask = new UpdateNetmask();
                updateNetmask.MdiParent = this;
                updateNetmask.mainForm = this;
                updateNetmask.Show();
            }
        }

        #endregion
        #region 帮助
        /// <summary>
        /// 帮助
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 帮助ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // A new help window is created as an MDI child only when ShowForm returns null.
            HelpForm hpform = (HelpForm)ShowForm("HelpForm");
            if (hpform == null)
            {
                hpform = new HelpForm();
                hpform.MdiParent = this;
                hpform.Show();

            }
        }
        #endregion

        #region 定时重启
        /// <summary>
        /// 定时重启
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer2_Tick(object sender, EventArgs e)
        {
            // The time is compared as "HH:mm:ss" text, so RestartTime must use that format, for
            // example "03:00:00". The timer must also tick at least once a second, or the matching
            // second can be missed.
            string timer = DateTime.Now.ToString("HH:mm:ss");
            if (timer.Equals(Properties.Settings.Default.RestartTime))
            {

                try
                {
                    // Starts a new copy of the running executable, then kills the current process.
                    // If either call throws, the message is shown and this process keeps running.
                    System.Diagnostics.Process.Start(System.Reflection.Assembly.GetExecutingAssembly().Location);
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message);
                }
            }
        }


        #endregion

        #region 日志模块
        /// <summary>
        /// 日至窗口 清除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click_1(object sender, EventArgs e)
        {
            // Clears the log text box.
            this.tbxmessage.Clear();
        }
        /// <summary>
        /// 日至窗口  停止 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            // Sets the shared flag that XMLOperating reads to stop loading log entries.
            XMLOperating.StopLoad = true;
        }
        #endregion
        #region 退出
        /// <summary>
        /// 退出  菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 退出ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The worker thread is aborted and RealTempTimer disabled only if the thread was
            // created. Kill then ends the process at once, so no form closing handlers run.
            if(thread!=null)
            {
                thread.Abort();
                RealTempTimer.Enabled=false;
            }
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }
        #endregion

        private void MainForm_Resize(object sender, EventArgs e)
        {

        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {

        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking the tray icon makes the form visible again and restores it to normal
            // size.
            this.Visible = true;
            WindowState = FormWindowState.Normal;
        }
    }
}
