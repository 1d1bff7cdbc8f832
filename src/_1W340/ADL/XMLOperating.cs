/*
 * Loads devices listed in an XML settings file, and keeps that file and a text list of
 * IP-to-file-number pairs in step with the in-memory device list. SearchXML takes each address
 * entry whose IP passes IPClass.VaildIpv4, is not yet loaded and passes AddDevice.CkeckSocket. It
 * then queries the device via LoadDevice, applies saved settings via LoadXMLDeviceInfo, reads its
 * file number, adds it to ArryModel.devicelist and builds its views via LoadForm. UI steps run on
 * the main form's thread through Invoke. LoadXMLDevice, changnode and CreateNode write settings
 * back, and shared state lives in static fields.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using TcpTest.Model;
using TcpTest.ADL;
using System.Drawing;
using System.Net.Sockets;
using System.Threading;

namespace _1W340.ADL
{
    /// <summary>
    /// All members are static, so the class acts as one shared loader and writer for the whole
    /// program. Its fields carry state between SearchXML, the UI callbacks and the XML readers and
    /// writers.
    /// </summary>
    public class XMLOperating
    {
        /// <summary>
        /// 创建时间
        /// </summary>
        public static DateTime datatime;
        /// <summary>
        /// Both xmldocument and nodes are replaced by SearchXML and again by LoadXMLDevice, so they
        /// hold whichever load ran last. LoadXMLDeviceInfo's fallback search walks nodes and needs
        /// one of those loads to have run first.
        /// </summary>
        public static XmlDocument xmldocument;
        public static XmlNodeList nodes;

        /// <summary>
        /// Delegate types that let SearchXML pass ShowRictText, MainForm.StartTick and LoadForm to
        /// mainform.Invoke, which runs them on the thread that owns the form.
        /// </summary>
        public delegate void MainFormShow(DeviceModel device);
        public delegate void StartTimer();
        public delegate void dlgLoadForm(DeviceModel device);

        /// <summary>
        /// Counts the address entries SearchXML visits, whether or not their IP passes the checks.
        /// It is never reset here, so repeated loads add up.
        /// </summary>
        public static int nodecount = 0;
        /// <summary>
        /// Polled once per address entry in SearchXML. When it is set, the loop clears it and
        /// stops, but the summary message and the timer start still follow.
        /// </summary>
        public static bool StopLoad = false;
        /// <summary>
        /// Must be set before SearchXML or ShowRictText runs, since every UI update here
        /// dereferences it.
        /// </summary>
        public static MainForm mainform = null;
        /// <summary>
        /// Flips on each connecting message so the status text alternates colour. Starting from
        /// false, three devices show blue, red, blue.
        /// </summary>
        public static bool isred = false;
        /// <summary>
        /// The colour that the status box gets back when the completion summary is shown.
        /// </summary>
        public static System.Drawing.Color tbxfont;

        /// <summary>
        /// 重二分法查找数组下标
        /// </summary>
        /// <param name="datas"></param>
        /// <param name="des"></param>
        /// <returns></returns>
        public static int SearchBinary(int[] datas, int des)
        {
            // Searches an array sorted in ascending order by halving the range. For {1,3,5,7,9}
            // and 7, middle 2 holds 5 so low becomes 3, then middle 3 holds 7 and 3 is returned.
            int low = 0, high = datas.Length - 1, n = 0;
            while (low <= high)
            {
                n++;
                int middle = (low + high) / 2;
                if (des == datas[middle])
                {
                    // When the array holds equal values, this returns whichever copy the halving
                    // lands on first, which is not necessarily the first one.
                    return middle;
                }
                else if (des < datas[middle])
                {
                    high = middle - 1;
                }
                else
                {
                    low = middle + 1;
                }
            }
            // Reached once low passes high without a match. For an empty array this happens at
            // once, because high starts at -1.
            return -1;
        }

        /// <summary>
        /// 根据IP地址获取文件序号
        /// </summary>
        /// <param name="device"></param>
        public static void ReadDeviceFileByDevice(DeviceModel device)
        {
            // Any failure is swallowed. This covers a missing file, and also a matching entry that
            // has no colon, which throws before Filenum is assigned. In both cases device.Filenum
            // keeps its old value and nothing is appended.
            try
            {
                FileStream fs = new FileStream(MainForm.DeviceFilePath, System.IO.FileMode.Open);
                StreamReader reader = new StreamReader(fs);
                string lineStr = reader.ReadToEnd();
                reader.Close();
                fs.Close();
                string[] lineArr = lineStr.Split(';');
                bool isHaveFile = false;
                for (int i = 0; i < lineArr.Length; i++)
                {
                    string[] DeviceStr = lineArr[i].Split(':');
                    // Only the IP part is trimmed, so the file number keeps any spaces next to it.
                    // The first matching entry wins.
                    if (DeviceStr[0].Trim().Equals(device.Ip))
                    {
                        device.Filenum = DeviceStr[1];
                        isHaveFile = true;
                        break;
                    }
                }
                // When no entry matches, the device's current Filenum is recorded under its IP so
                // the next call finds it. With Filenum null, the line written is just the IP, a
                // colon and a semicolon.
                if (!isHaveFile)
                {
                    string filetmp = device.Ip + ":" + device.Filenum + ";";
                    FileStream fs1 = new FileStream(MainForm.DeviceFilePath, System.IO.FileMode.Append);
                    StreamWriter sw = new StreamWriter(fs1);//创建写入流
                    sw.WriteLine(filetmp);
                    sw.Close();
                    fs1.Close();
                }
            }
            catch { }
        }

        /// <summary>
        /// Rewrites the device file, replacing the text ip:oldFilenum with ip:newnum, then stores
        /// newnum on the device. Unlike the reader above, it lets errors propagate to the caller.
        /// </summary>
        public static void UpdateFileNum(DeviceModel device,string newnum)
        {
            FileStream fs = new FileStream(MainForm.DeviceFilePath, System.IO.FileMode.Open);
            StreamReader reader = new StreamReader(fs);
            string lineStr = reader.ReadToEnd();
            reader.Close();
            fs.Close();
            string oldnum = device.Ip + ":" + device.Filenum;
            string str=device.Ip+":"+newnum;
            // Replace works on the whole file text and changes each occurrence. If no occurrence
            // exists, the file is written back unchanged, while device.Filenum still takes newnum.
            string newFile=lineStr.Replace(oldnum, str);

            // FileMode.Create truncates the existing file, so the text read above is the only copy
            // of its content while it is rewritten.
            FileStream fs1 = new FileStream(MainForm.DeviceFilePath, System.IO.FileMode.Create);
            StreamWriter sw = new StreamWriter(fs1);//创建写入流
            sw.Write(newFile);
            sw.Close();
            fs1.Close();
            device.Filenum = newnum;
        }

        public static void SearchXML()
        {
            // One catch-all surrounds everything. An exception at any step, for example an address
            // entry without an IP attribute, ends the load silently, with no summary and no timer
            // start.
            try
            {
                datatime = System.DateTime.Now;
                xmldocument = new XmlDocument();
                // With no resolver set, loading does not fetch external DTDs or entities.
                xmldocument.XmlResolver = null;
                try
                {
                    xmldocument.Load(MainForm.xmlurl);
                }
                catch (Exception )
                {
                    // A settings file that cannot be loaded, whether missing or malformed, is
                    // deleted and replaced by a fresh skeleton from CreateXML. Any saved device
                    // entries in it are lost.
                    File.Delete(MainForm.xmlurl);
                    if (!File.Exists(MainForm.xmlurl))
                    {
                        // Creates the program's settings folder under the user's Personal folder;
                        // the file itself is created at MainForm.xmlurl.
                        string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        Directory.CreateDirectory(path + @"\PCsensor\1W340 V4.9.4");
                        //如果此文件不存在则创建一个
                        FileStream fs = File.Create(MainForm.xmlurl);
                        //关闭文件流
                        fs.Close();
                        CreateXML(MainForm.xmlurl);
                        xmldocument.Load(MainForm.xmlurl);
                    }
                }

                nodes = xmldocument.GetElementsByTagName("address");
                if (nodes == null)
                {
                    return;
                }
                // Walks the address entries from last to first, so the most recently appended
                // entry is tried first.
                int i = nodes.Count - 1;
                while (i >= 0)
                {
                    XmlNode xn = nodes[i];
                    if (StopLoad)
                    {
                        StopLoad = false;
                        break;
                    }
                    nodecount++;
                    string ip = xn.Attributes["IP"].Value;

                    #region 验证ip地址有效性

                    // An entry is loaded only when its IP passes IPClass.VaildIpv4 and no device
                    // with that IP is already in ArryModel.devicelist. Duplicate entries for one
                    // IP therefore yield one device.
                    if (IPClass.VaildIpv4(ip, ip))
                    {
                        if (!IsExitsIP(ip))
                        {
                            MainFormShow mf = new MainFormShow(ShowRictText);

                            DeviceModel dm = new DeviceModel(ip, 5200, ip);

                            // Invoke blocks until the form's thread has shown the connecting
                            // message, so the message appears before the slow socket check that
                            // follows.
                            mainform.Invoke(mf, new object[] { dm });
                            // Only devices that AddDevice.CkeckSocket accepts go further. A
                            // rejected entry is still counted in nodecount but never added.
                            bool ischeck = AddDevice.CkeckSocket(ip);
                            if (ischeck)
                            {
                                Thread.Sleep(1000);
                                // A fresh model is built for loading rather than reusing dm, which
                                // only carried the IP for the status message.
                                DeviceModel device = new DeviceModel(ip, 5200, ip);

                                // Order matters here. LoadDevice queries the device and fills in
                                // MAC when it is missing, and LoadXMLDeviceInfo then matches saved
                                // entries against that MAC and against the device's probe list.
                                LoadDevice(device);
                                LoadXMLDeviceInfo(device, xn);

                                ReadDeviceFileByDevice(device);

                                //如果是电压类设备 //设置线性化
                                if (device.Type == "F")
                                {
                                    IpDAL.SetLan2ADFormulaParameters(device);
                                }

                                // The device joins the shared list before its views are built, so
                                // IsExitsIP rejects any later entry with the same IP.
                                ArryModel.devicelist.Add(device);
                                dlgLoadForm m_dlgLoadForm = new dlgLoadForm(LoadForm);
                                mainform.Invoke(m_dlgLoadForm, new object[] { device });
                            }
                        }
                    }
                    #endregion
                    i--;
                }
                // A model with a null IP makes ShowRictText show the completion summary instead of
                // a connecting message.
                MainFormShow mf1 = new MainFormShow(ShowRictText);
                DeviceModel dm1 = new DeviceModel(null, 5200, null);
                mainform.Invoke(mf1, new object[] { dm1 });
                // The timer starts on the form's thread only after every entry has been handled or
                // StopLoad was seen.
                StartTimer st = new StartTimer(mainform.StartTick);
                mainform.Invoke(st);
            }
            catch
            {

            }
        }

        /// <summary>
        /// 检查是否存在一样的ip地址'
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public static bool IsExitsIP(string ip)
        {
            // Linear scan using string equality; an empty list returns false, and a device whose
            // Ip is null matches only a null argument.
            foreach (DeviceModel dm in ArryModel.devicelist)
            {
                if (dm.Ip == ip)
                {
                    return true;
                }
            }
            return false;
        }

        public static void ShowRictText(DeviceModel device)
        {
            // Any exception while updating the form is ignored, so a failure here only means the
            // message is not shown.
            try
            {
                // A null IP selects the completion summary. Any other value shows a connecting
                // message, in Chinese when Settings.Language is false and in English when it is
                // true.
                if (device.Ip != null)
                {
                    if(!_1W340.Properties.Settings.Default.Language)mainform.tbxmessage.Text = "正在连接设备IP:" + device.Ip + "...";
                    else mainform.tbxmessage.Text = "Connecting the device IP:" + device.Ip + "...";
                    if (isred)
                    {
                        mainform.tbxmessage.ForeColor = Color.Red;
                        isred = false;
                    }
                    else
                    {
                        mainform.tbxmessage.ForeColor = Color.Blue;
                        isred = true;
                    }
                }
                else
                {
                    // The summary compares how many entries were visited (nodecount) with the
                    // current size of ArryModel.devicelist. For example, 5 entries of which 3
                    // loaded give 5 and 3.
                    if (!_1W340.Properties.Settings.Default.Language)mainform.tbxmessage.Text = "加载完成,一共连接了" + nodecount + "个设备，搜到" + ArryModel.devicelist.Count + "个设备。\n";
                    else mainform.tbxmessage.Text = "Loading is complete, a total of " + nodecount + " devices connected to the search to " + ArryModel.devicelist.Count + " devices.\n";
                    mainform.tbxmessage.ForeColor = tbxfont;
                    // The elapsed time is appended after the summary text rather than replacing
                    // it.
                    string time = DateDiff(datatime, System.DateTime.Now);
                    mainform.tbxmessage.AppendText(time);
                }
            }
            catch { }
        }

        /// <summary>
        /// 计算两个时间之间的用时
        /// </summary>
        /// <param name="begintime"></param>
        /// <param name="endtime"></param>
        /// <returns></returns>
        public static string DateDiff(DateTime begintime, DateTime endtime)
        {
            // Both instants become TimeSpans from their tick counts. Duration makes the difference
            // non-negative, so passing the two times in either order gives the same text.
            TimeSpan ts1 = new TimeSpan(begintime.Ticks);
            TimeSpan ts2 = new TimeSpan(endtime.Ticks);
            TimeSpan ts = ts2.Subtract(ts1).Duration();
            // Milliseconds are dropped. A 75.4 second difference reads as 0 days, 0 hours, 1
            // minute and 15 seconds.
            string dateDiff;
            if (!_1W340.Properties.Settings.Default.Language)
            {
                dateDiff = "用时：" + ts.Days.ToString() + "天" + ts.Hours.ToString() + "小时" + ts.Minutes.ToString() + "分" + ts.Seconds.ToString() + "秒\n";
            }
            else
            {
                dateDiff = "Spent:" + ts.Days.ToString() + "Day" + ts.Hours.ToString() + "Hour" + ts.Minutes.ToString() + "Minute" + ts.Seconds.ToString() + "Seconds\n";
            }
            return dateDiff;
        }

        /// <summary>
        /// Must run on the form's thread, which SearchXML arranges through Invoke. It builds the
        /// device's views, then adds one tree node for the device and one child node per probe.
        /// </summary>
        public static void LoadForm(DeviceModel device)
        {
            // IsOneForm chooses LoadRealTempForm over NewLoadShi. LoadLog and Loadcur run either
            // way.
            if (_1W340.Properties.Settings.Default.IsOneForm) mainform.LoadRealTempForm(device);
            else mainform.NewLoadShi(device);
            mainform.LoadLog(device);
            mainform.Loadcur(device);
            TreeNode Node = null; 
            // The node sits under the first root node of treeView1, keyed by IP. Its label is the
            // device name when one was set, otherwise the IP. If the tree has no root node, this
            // line throws.
            if (device.DeviceName == null) Node = mainform.treeView1.Nodes[0].Nodes.Add(device.Ip, device.Ip);
            else Node = mainform.treeView1.Nodes[0].Nodes.Add(device.Ip, device.DeviceName);
            
            Node.ContextMenuStrip = mainform.cmsTreeView;

            foreach (TantouModel tmodel in device.Tantoulist)
            {
                // Probe nodes are keyed by TantouId and labelled with ProbeUserName, which the
                // settings file supplies, when it is present; otherwise they use Tantouname.
                if (tmodel.ProbeUserName == null) Node.Nodes.Add(tmodel.TantouId, tmodel.Tantouname).ContextMenuStrip = mainform.cmsProbeedit;
                else Node.Nodes.Add(tmodel.TantouId, tmodel.ProbeUserName).ContextMenuStrip = mainform.cmsProbeedit;
            }

            mainform.treeView1.ExpandAll();
        }

        /// <summary>
        /// 从配置文件中恢复探头报警值
        /// </summary>
        /// <param name="device"></param>
        public static void LoadXMLDevice(DeviceModel device)
        {
            // Reloads the settings file into the shared xmldocument and nodes, replacing what
            // SearchXML left there. Load errors, and attribute errors outside the inner try
            // blocks, propagate to the caller.
            xmldocument = new XmlDocument();
            xmldocument.XmlResolver = null;
            xmldocument.Load(MainForm.xmlurl);
            nodes = xmldocument.GetElementsByTagName("address");
            XmlElement node = null;
            XmlElement xeParent = null;
            XmlElement xeChind = null;
            bool isExiest = false;
            //创建节点元素
            xeParent = xmldocument.DocumentElement;
            foreach (XmlNode xn in nodes)
            {
                // An entry matches by IP or by MAC. The loop does not stop at the first match, so
                // when several entries match, later ones overwrite the values that earlier ones
                // set.
                if ((device.Ip == xn.Attributes["value"].Value) || (device.MAC == xn.Attributes["value"].Value))
                {
                    isExiest = true;
                    try
                    {
                        if (xn.Attributes["DeviceName"].Value != "") device.DeviceName = xn.Attributes["DeviceName"].Value;
                    }
                    catch (Exception) { }
                    foreach (XmlNode bytn in xn.ChildNodes)
                    {
                        foreach (TantouModel tmodel in device.Tantoulist)
                        {
                            if (tmodel == null) continue;
                            string str = tmodel.TantouId;
                            // Saved probe keys carry a type prefix. An FM75 probe with id 12 is
                            // stored as F12, SH10 as S12 and Max6675 as M12, while any other type,
                            // such as DS18B20, uses the bare id.
                            if (tmodel.TantouType == "FM75") str = "F" + tmodel.TantouId;
                            if (tmodel.TantouType == "SH10") str = "S" + tmodel.TantouId;
                            if (tmodel.TantouType == "Max6675") str = "M" + tmodel.TantouId;
                            if (str == bytn.Attributes["value"].Value)
                            {
                                // A failure in this block skips the remaining steps for this probe
                                // but keeps the values already set. Examples are a missing
                                // attribute, a number that does not parse, or text with no comma.
                                try
                                {
                                    if (tmodel.TantouType != "Max6675")
                                    {
                                        // The inner text holds "alarm,delay", with a single space
                                        // standing for an unset value. "30.5,10" sets both, while
                                        // " ,10" sets only the delay. Max6675 probes skip this
                                        // part.
                                        string[] str1 = bytn.InnerText.Split(',');
                                        if (str1[0] != " ")
                                        {
                                            double pt = Convert.ToDouble(str1[0]);
                                            tmodel.AlarmValue = pt;
                                        }
                                        if (str1[1] != " ")
                                        {
                                            double pt1 = Convert.ToDouble(str1[1]);
                                            tmodel.DelayValue = pt1;
                                        }
                                    }
                                    if (bytn.Attributes["HumiLowerlimit"].Value != "")
                                    {
                                        tmodel.HumiLowerlimit = Convert.ToDouble(bytn.Attributes["HumiLowerlimit"].Value);
                                    }
                                    if (bytn.Attributes["HumiUpperlimit"].Value != "")
                                    {
                                        tmodel.HumiUpperlimit = Convert.ToDouble(bytn.Attributes["HumiUpperlimit"].Value);
                                    }
                                    try
                                    {
                                        if (bytn.Attributes["ProbeName"].Value != "")
                                        {
                                            tmodel.ProbeUserName = bytn.Attributes["ProbeName"].Value;
                                        }
                                        // Calibration values are read only for the firmware
                                        // strings listed. Because they sit in their own try block,
                                        // a failure there leaves the alarm and humidity values
                                        // already applied.
                                        if (device.EditionInfo.Contains("firmware:LAN2LED_V1.0") || device.EditionInfo.Contains("firmware:1W340F_V1.0") || device.EditionInfo.Contains("firmware:1W340F_V1.1"))
                                        {
                                            tmodel.Temxiaoyan = double.Parse(bytn.Attributes["Temxiaoyan"].Value);
                                            tmodel.HumCalib = double.Parse(bytn.Attributes["HumCalib"].Value);
                                        }
                                    }
                                    catch (Exception ) { }
                                }
                                catch (Exception ) { }
                            }
                        }
                    }
                }
            }
            // With no matching entry, a new one is built from the device's current values and
            // saved at once, so the next load finds it.
            if (!isExiest)
            {
                node = xmldocument.CreateElement("address");
                // The entry key is the MAC when known, otherwise the IP. The IP is also kept in
                // its own attribute, which SearchXML reads.
                if (device.MAC == null) node.SetAttribute("value", device.Ip);
                else node.SetAttribute("value", device.MAC);
                node.SetAttribute("IP", device.Ip);
                if (device.DeviceName != null) node.SetAttribute("DeviceName", device.DeviceName);
                else node.SetAttribute("DeviceName", "");
                foreach (TantouModel tmodel in device.Tantoulist)
                {
                    if (tmodel == null) continue;
                    // Only the four probe types with a known key prefix are written; probes of any
                    // other type are left out of the file.
                    if (tmodel.TantouType == "DS18B20" || tmodel.TantouType == "FM75" || tmodel.TantouType == "SH10" || tmodel.TantouType == "Max6675")
                    {
                        xeChind = xmldocument.CreateElement("Probe");
                        if (tmodel.TantouType == "DS18B20") xeChind.SetAttribute("value", tmodel.TantouId);
                        if (tmodel.TantouType == "FM75") xeChind.SetAttribute("value", "F" + tmodel.TantouId);
                        if (tmodel.TantouType == "SH10") xeChind.SetAttribute("value", "S" + tmodel.TantouId);
                        if (tmodel.TantouType == "Max6675") xeChind.SetAttribute("value", "M" + tmodel.TantouId);
                        if (tmodel.HumiLowerlimit != null) xeChind.SetAttribute("HumiLowerlimit", tmodel.HumiLowerlimit.Value.ToString());
                        else xeChind.SetAttribute("HumiLowerlimit", "");
                        if (tmodel.HumiUpperlimit != null) xeChind.SetAttribute("HumiUpperlimit", tmodel.HumiUpperlimit.Value.ToString());
                        else xeChind.SetAttribute("HumiUpperlimit", "");

                        // Writes the same "alarm,delay" form that the readers parse. AlarmValue 30
                        // with no delay gives "30, ", which reads back as alarm 30 and no delay.
                        // If both are unset, the text is " , ".
                        string str2 = "";
                        if (tmodel.AlarmValue != null)
                        {
                            str2 = tmodel.AlarmValue.Value + ",";
                        }
                        else
                        {
                            str2 = " ,";
                        }
                        if (tmodel.DelayValue != null)
                        {
                            str2 = str2 + tmodel.DelayValue.Value;
                        }
                        else
                        {
                            str2 += " ";
                        }
                        xeChind.InnerText = str2;
                        if (tmodel.Tantouname != null) xeChind.SetAttribute("ProbeName", tmodel.ProbeUserName);
                        else xeChind.SetAttribute("ProbeName", "");
                        // Calibration attributes are created empty. changnode later assigns them
                        // through Attributes[...], which needs them to exist.
                        xeChind.SetAttribute("Temxiaoyan", "");
                        xeChind.SetAttribute("HumCalib", "");
                        node.AppendChild(xeChind);
                    }
                }
                xeParent.AppendChild(node);
                xmldocument.Save(MainForm.xmlurl);
            }
        }

        /// <summary>
        /// Applies saved name and probe settings to a freshly loaded device, given the address
        /// entry SearchXML is visiting. All errors are swallowed.
        /// </summary>
        public static void LoadXMLDeviceInfo(DeviceModel device, XmlNode xmlnode)
        {
            try
            {
                string farmxmlip = "";
                try
                {
                    if (xmlnode.Attributes["DeviceName"].Value != "")
                    {
                        device.DeviceName = xmlnode.Attributes["DeviceName"].Value;
                    }
                    // If DeviceName is missing, the exception also skips reading value. farmxmlip
                    // then stays empty and never equals a non-empty MAC.
                    farmxmlip = xmlnode.Attributes["value"].Value;
                }
                catch (Exception)
                {

                }
                // The passed entry is used directly only when its key equals the device MAC. An
                // entry keyed by IP, or a device with no MAC, goes to the search below.
                if (farmxmlip == device.MAC)
                {
                    foreach (XmlNode xn in xmlnode.ChildNodes)
                    {
                        foreach (TantouModel tmodel in device.Tantoulist)
                        {
                            if (tmodel == null) continue;
                            string str = tmodel.TantouId;
                            if (tmodel.TantouType == "FM75") str = "F" + tmodel.TantouId;
                            if (tmodel.TantouType == "SH10") str = "S" + tmodel.TantouId;
                            if (tmodel.TantouType == "Max6675") str = "M" + tmodel.TantouId;
                            // Uses the same prefixed probe keys and "alarm,delay" text as
                            // LoadXMLDevice, but without the firmware-specific calibration values.
                            if (str == xn.Attributes["value"].Value)
                            {
                                try
                                {
                                    if (tmodel.TantouType != "Max6675")
                                    {
                                        string[] str1 = xn.InnerText.Split(',');
                                        if (str1[0] != " ")
                                        {
                                            double pt = Convert.ToDouble(str1[0]);
                                            tmodel.AlarmValue = pt;
                                        }
                                        if (str1[1] != " ")
                                        {
                                            double pt1 = Convert.ToDouble(str1[1]);
                                            tmodel.DelayValue = pt1;
                                        }
                                    }
                                    if (xn.Attributes["HumiLowerlimit"].Value != "")
                                    {
                                        tmodel.HumiLowerlimit = Convert.ToDouble(xn.Attributes["HumiLowerlimit"].Value);
                                    }
                                    if (xn.Attributes["HumiUpperlimit"].Value != "")
                                    {
                                        tmodel.HumiUpperlimit = Convert.ToDouble(xn.Attributes["HumiUpperlimit"].Value);
                                    }
                                    // A missing ProbeName attribute is caught here, after the
                                    // humidity limits have already been set.
                                    if (xn.Attributes["ProbeName"].Value != "")
                                    {
                                        tmodel.ProbeUserName = xn.Attributes["ProbeName"].Value;
                                    }
                                }
                                catch (Exception) { }
                            }
                        }
                    }
                }
                else
                {
                    // Searches the shared nodes list for any entry keyed by the device MAC. On the
                    // first hit it applies the children of the passed entry, as above, and stops.
                    // If nodes was never loaded, the outer catch absorbs the error.
                    foreach (XmlNode xns in nodes)
                    {
                        if (xns.Attributes["value"].Value == device.MAC)
                        {
                            foreach (XmlNode xn in xmlnode.ChildNodes)
                            {
                                foreach (TantouModel tmodel in device.Tantoulist)
                                {
                                    if (tmodel == null) continue;
                                    string str = tmodel.TantouId;
                                    if (tmodel.TantouType == "FM75") str = "F" + tmodel.TantouId;
                                    if (tmodel.TantouType == "SH10") str = "S" + tmodel.TantouId;
                                    if (tmodel.TantouType == "Max6675") str = "M" + tmodel.TantouId;
                                    if (str == xn.Attributes["value"].Value)
                                    {
                                        try
                                        {
                                            if (tmodel.TantouType != "Max6675")
                                            {
                                                string[] str1 = xn.InnerText.Split(',');
                                                if (str1[0] != " ")
                                                {
                                                    double pt = Convert.ToDouble(str1[0]);
                                                    tmodel.AlarmValue = pt;
                                                }
                                                if (str1[1] != " ")
                                                {
                                                    double pt1 = Convert.ToDouble(str1[1]);
                                                    tmodel.DelayValue = pt1;
                                                }
                                            }
                                            if (xn.Attributes["HumiLowerlimit"].Value != "")
                                            {
                                                tmodel.HumiLowerlimit = Convert.ToDouble(xn.Attributes["HumiLowerlimit"].Value);
                                            }
                                            if (xn.Attributes["HumiUpperlimit"].Value != "")
                                            {
                                                tmodel.HumiUpperlimit = Convert.ToDouble(xn.Attributes["HumiUpperlimit"].Value);
                                            }
                                            if (xn.Attributes["ProbeName"].Value != "")
                                            {
                                                tmodel.ProbeUserName = xn.Attributes["ProbeName"].Value;
                                            }
                                        }
                                        catch (Exception) { }
                                    }
                                }
                            }
                            break;
                        }
                    }
                }

            }
            catch { }
        }


        /// <summary>
        /// 默认加载设备信息到设备列表
        /// </summary>
        /// <param name="device"></param>
        public static void LoadDevice(DeviceModel device)
        {
            // Queries the device in a fixed order. An exception at any step is swallowed and skips
            // every later step, including the MAC lookup and SelectDevice.LoadEditionData.
            try
            {
                IpDAL.getAllVersion(device);
                IpDAL.GetTantou(device);
                IpDAL.Getxiaozhun(device);
                IpDAL.GetDeviceState(device);
                // Type is read after the four common queries. D gets LCD and relay data, B gets
                // relay data, and E and G get lower and upper limit alarms. F gets calibration and
                // voltage alarm values, and any other type gets none of these.
                if (device.Type == "D")
                {
                    IpDAL.GetLCDConfigs(device);
                    IpDAL.GetRelayInfo(device);
                }
                if (device.Type == "B")
                {
                    IpDAL.GetRelayInfo(device);
                }
                if (device.Type == "E" || device.Type == "G")
                {
                    IpDAL.Getlowerlimitalarm(device);
                    IpDAL.Getupperlimitalarm(device);
                }
                if (device.Type == "F")
                {
                    IpDAL.GetDeviceTM7705CalibValue(device);
                    IpDAL.GetVoltageHeightAralmValue(device);
                    IpDAL.GetVoltageLowerAralmValue(device);
                }
                // Only a null or empty MAC triggers the lookup by IP through
                // DBVellanix.GetRemoteMac, and its result is stored as returned.
                if (device.MAC == null || device.MAC == "")
                {
                    string mac = DBVellanix.GetRemoteMac(device.Ip);
                    device.MAC = mac;
                }
                SelectDevice.LoadEditionData(device);
            }
            catch { }
        }
        /// <summary>
        /// 创建配置文件
        /// </summary>
        /// <param name="StrPath"></param>
        public static void CreateXML(string StrPath)
        {
            // 创建一个根节点（一级）
            XmlDocument doc = new XmlDocument();
            // Builds a document holding only the declaration text and an empty AddressInfo root
            // with Name="PC", then saves it over any file at the path. SearchXML uses it to
            // rebuild an unreadable settings file.
            XmlProcessingInstruction xmlDeclaration;
            XmlElement root = null;
            xmlDeclaration = doc.CreateProcessingInstruction("xml", "version=\"1.0\" encoding=\"gb2312\"");//创建xml声明部分，即<?xml version="1.0" encoding="gb2312"?>
            doc.AppendChild(xmlDeclaration);
            root = doc.CreateElement("AddressInfo");
            root.SetAttribute("Name", "PC");
            doc.AppendChild(root);
            doc.Save(StrPath);          //保存早已创建的xml文档
        }

        /// <summary>
        /// 配置文件生成之后继续添加节点
        /// </summary>
        /// <param name="xmlUrl"></param>
        /// <returns></returns>
        public static bool CreateNode(string xmlUrl)
        {

            // Returns false on any exception, including a file that does not load, and writes
            // nothing in that case. It returns true after the rebuilt document is saved.
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                XmlProcessingInstruction xmlDeclaration;
                XmlElement root;
                XmlElement xe = null;
                XmlElement xe1 = null;
                doc.Load(xmlUrl);
                // RemoveAll drops every existing entry, so the file is rebuilt purely from
                // ArryModel.devicelist. Settings for devices not in that list are lost.
                doc.RemoveAll();

                xmlDeclaration = doc.CreateProcessingInstruction("xml", "version=\"1.0\" encoding=\"gb2312\"");//创建xml声明部分，即<?xml version="1.0" encoding="gb2312"?>
                doc.AppendChild(xmlDeclaration);//添入到XML文档中
                root = doc.CreateElement("AddressInfo");
                root.SetAttribute("Name", "PC");
                doc.AppendChild(root);
                //创建节点操作
                foreach (DeviceModel s in ArryModel.devicelist)
                {
                    xe = doc.CreateElement("address");
                    xe.SetAttribute("value", s.Ip);
                    foreach (TantouModel ex in s.Tantoulist)
                    {
                        if (ex != null)
                        {
                            xe1 = doc.CreateElement("Probe");
                            // Entries written here carry only value attributes and the alarm as
                            // text. They have no type prefix, no IP, DeviceName, humidity or
                            // ProbeName attributes and no delay, and a null AlarmValue gives empty
                            // text.
                            xe1.SetAttribute("value", ex.TantouId);
                            xe1.InnerText = ex.AlarmValue.ToString();
                            xe.AppendChild(xe1);
                        }
                    }
                    root.AppendChild(xe);
                }
                doc.Save(xmlUrl);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 改变节点的值
        /// </summary>
        public static bool changnode(string xmlUrl)
        {
            // Unlike CreateNode, nothing here is caught, so errors propagate. Since the file is
            // saved only at the end, an exception leaves it unchanged; on success the method
            // returns true.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(xmlUrl);
            XmlElement node = null;
            XmlElement xeChind = null;
            //创建节点元素
            XmlElement root;
            root = doc.DocumentElement;
            XmlNodeList nodes = doc.GetElementsByTagName("address");//同一位置的查找

            foreach (DeviceModel s in ArryModel.devicelist)
            {
                // Finds the first entry keyed by the device MAC, or by its IP when MAC is null.
                XmlNode xml = null;
                foreach (XmlNode xn in nodes)
                {
                    if (s.MAC == null)
                    {
                        if (s.Ip == xn.Attributes["value"].Value)
                        {
                            xml = xn;
                            break;
                        }
                    }
                    else
                    {
                        if (s.MAC == xn.Attributes["value"].Value)
                        {
                            xml = xn;
                            break;
                        }
                    }
                }
                if (xml != null)
                {
                    // Setting DeviceName assumes the entry already has that attribute; an entry
                    // without it throws.
                    if (s.DeviceName != null) xml.Attributes["DeviceName"].Value = s.DeviceName;
                    foreach (TantouModel ex in s.Tantoulist)
                    {
                        if (ex.TantouType == "DS18B20" || ex.TantouType == "FM75" || ex.TantouType == "SH10" || ex.TantouType == "Max6675")
                        {
                            bool issave = false;
                            // Every child with the probe's key is updated, not just the first.
                            // issave records whether any child matched.
                            foreach (XmlNode xmlnode in xml.ChildNodes)
                            {
                                string probestr = "";
                                if (ex.TantouType == "DS18B20")
                                {
                                    probestr = ex.TantouId;
                                }
                                if (ex.TantouType == "FM75")
                                {
                                    probestr = "F" + ex.TantouId;
                                }
                                if (ex.TantouType == "SH10")
                                {
                                    probestr = "S" + ex.TantouId;
                                }
                                if (ex.TantouType == "Max6675")
                                {
                                    probestr = "M" + ex.TantouId;
                                }
                                if (xmlnode.Attributes["value"].Value == probestr)
                                {
                                    string str2 = "";
                                    if (ex.AlarmValue != null)
                                    {
                                        str2 = ex.AlarmValue.Value + ",";
                                    }
                                    else
                                    {
                                        str2 = " ,";
                                    }
                                    if (ex.DelayValue != null)
                                    {
                                        str2 = str2 + ex.DelayValue.Value;
                                    }
                                    else
                                    {
                                        str2 += " ";
                                    }
                                    xmlnode.InnerText = str2;//索引出来直接赋值
                                    // Updating a matched probe needs its HumiUpperlimit and
                                    // HumiLowerlimit attributes, plus ProbeName, Temxiaoyan or
                                    // HumCalib when those are written. A missing one throws before
                                    // the save.
                                    if (ex.HumiUpperlimit.HasValue) xmlnode.Attributes["HumiUpperlimit"].Value = ex.HumiUpperlimit.Value.ToString();
                                    else xmlnode.Attributes["HumiUpperlimit"].Value = "";
                                    if (ex.HumiLowerlimit.HasValue) xmlnode.Attributes["HumiLowerlimit"].Value = ex.HumiLowerlimit.Value.ToString();
                                    else xmlnode.Attributes["HumiLowerlimit"].Value = "";
                                    // ProbeName is written only when Tantouname is set, and
                                    // calibration values only when present, so unset ones keep
                                    // their saved text.
                                    if (ex.Tantouname != null) xmlnode.Attributes["ProbeName"].Value = ex.ProbeUserName;
                                    if (ex.Temxiaoyan != null) xmlnode.Attributes["Temxiaoyan"].Value = ex.Temxiaoyan.ToString();
                                    if (ex.HumCalib != null) xmlnode.Attributes["HumCalib"].Value = ex.HumCalib.ToString();
                                    issave = true;
                                }
                            }
                            // A probe with no saved child gets a new Probe element in the same
                            // format. Calibration attributes are added only when the values exist.
                            if (!issave)
                            {
                                string str2 = "";
                                node = doc.CreateElement("Probe");
                                if (ex.TantouType == "DS18B20") node.SetAttribute("value", ex.TantouId);
                                if (ex.TantouType == "FM75") node.SetAttribute("value", "F" + ex.TantouId);
                                if (ex.TantouType == "SH10") node.SetAttribute("value", "S" + ex.TantouId);
                                if (ex.TantouType == "Max6675") node.SetAttribute("value", "M" + ex.TantouId);
                                if (ex.HumiLowerlimit != null) node.SetAttribute("HumiLowerlimit", ex.HumiLowerlimit.Value.ToString());
                                else node.SetAttribute("HumiLowerlimit", "");
                                if (ex.HumiUpperlimit != null) node.SetAttribute("HumiUpperlimit", ex.HumiUpperlimit.Value.ToString());
                                else node.SetAttribute("HumiUpperlimit", "");

                                if (ex.AlarmValue != null)
                                {
                                    str2 = ex.AlarmValue.Value + ",";
                                }
                                else
                                {
                                    str2 = " ,";
                                }
                                if (ex.DelayValue != null)
                                {
                                    str2 = str2 + ex.DelayValue.Value;
                                }
                                else
                                {
                                    str2 += " ";
                                }
                                node.InnerText = str2;
                                if (ex.Tantouname != null) node.SetAttribute("ProbeName", ex.ProbeUserName);
                                else node.SetAttribute("ProbeName", "");
                                if (ex.Temxiaoyan != null) node.SetAttribute("Temxiaoyan", ex.Temxiaoyan.ToString());                                   
                                if (ex.HumCalib != null) node.SetAttribute("HumCalib", ex.HumCalib.ToString());
                                xml.AppendChild(node);
                            }
                        }
                    }
                }
                else//添加节点
                {
                    // A device with no entry gets a new address entry like the one LoadXMLDevice
                    // builds, but without Temxiaoyan and HumCalib attributes.
                    string str2;
                    node = doc.CreateElement("address");
                    if (s.MAC == null) node.SetAttribute("value", s.Ip);
                    else node.SetAttribute("value", s.MAC);
                    node.SetAttribute("IP", s.Ip);
                    if (s.DeviceName != null) node.SetAttribute("DeviceName", s.DeviceName);
                    else node.SetAttribute("DeviceName", "");
                    foreach (TantouModel ex in s.Tantoulist)
                    {
                        if (ex != null)
                        {
                            if (ex.TantouType == "DS18B20" || ex.TantouType == "FM75" || ex.TantouType == "SH10" || ex.TantouType == "Max6675")
                            {
                                xeChind = doc.CreateElement("Probe");
                                if (ex.TantouType == "DS18B20") xeChind.SetAttribute("value", ex.TantouId);
                                if (ex.TantouType == "FM75") xeChind.SetAttribute("value", "F" + ex.TantouId);
                                if (ex.TantouType == "SH10") xeChind.SetAttribute("value", "S" + ex.TantouId);
                                if (ex.TantouType == "Max6675") xeChind.SetAttribute("value", "M" + ex.TantouId);
                                if (ex.HumiLowerlimit != null) xeChind.SetAttribute("HumiLowerlimit", ex.HumiLowerlimit.Value.ToString());
                                else xeChind.SetAttribute("HumiLowerlimit", "");
                                if (ex.HumiUpperlimit != null) xeChind.SetAttribute("HumiUpperlimit", ex.HumiUpperlimit.Value.ToString());
                                else xeChind.SetAttribute("HumiUpperlimit", "");
                                str2 = "";
                                if (ex.AlarmValue != null)
                                {
                                    str2 = ex.AlarmValue.Value + ",";
                                }
                                else
                                {
                                    str2 = " ,";
                                }
                                if (ex.DelayValue != null)
                                {
                                    str2 = str2 + ex.DelayValue.Value;
                                }
                                else
                                {
                                    str2 += " ";
                                }
                                xeChind.InnerText = str2;
                                if (ex.Tantouname != null) xeChind.SetAttribute("ProbeName", ex.ProbeUserName);
                                else xeChind.SetAttribute("ProbeName", "");
                                node.AppendChild(xeChind);
                            }
                        }
                    }
                    root.AppendChild(node);
                }
            }

            // All changes are held in memory and written in a single save after every device has
            // been handled.
            doc.Save(xmlUrl);
            return true;
        }
    }

}
