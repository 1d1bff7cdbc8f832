/*
 * Polls networked devices one at a time, reading either probe temperatures or voltages, and pushes
 * each result into grids, logs, curves and alarms on the form. There are three polling paths. In
 * the first, a timer starts `bintem` on its own thread, and `bintem` walks `deviceindex` through
 * `ArryModel.devicelist`. In the second, `AddQueue` feeds indices to `ProcessingQueue`, which
 * hands each one to the thread pool as `ReadDataByIndex`. In the third, `RunReadData` loops on
 * named threads that pause on a per-thread reset event. Reads run off the UI thread, so grid
 * highlighting, status text and the success-rate label are updated through `Invoke` on the form.
 * `SelectNode` marks the device being read and clears the marks left by the previous device.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using System.Threading;
using TcpTest.Model;
using System.IO.Ports;
using System.Net.Sockets;
using WMPLib;
using System.Xml.Serialization;
using TcpTest.ADL;
using TeeChart;
using _1W340.Properties;
using System.Security.Cryptography;
using Microsoft.Win32;
namespace _1W340
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Highlights the tree node keyed by the device's `Ip`. In one-form mode it also whitens
        /// the grid rows of the device read just before, so only the current device stands out. Any
        /// exception, including `Find` returning no node, is caught and shown through `setvalue`.
        /// </summary>
        public void SelectNode(int index)
        {
            try
            {
                // `node` remembers the last highlighted tree node so it can be reset before the
                // new one is marked.
                if (node != null)
                    node.BackColor = Color.White;
                DeviceModel dr = null;
                dr = ArryModel.devicelist[index];
                // `Find` with `false` searches only the root's direct children, where device nodes
                // are keyed by `Ip`.
                TreeNode[] treeNodes = treeView1.Nodes[0].Nodes.Find(dr.Ip, false);
                treeNodes[0].BackColor = Color.SkyBlue;
                node = treeNodes[0];
                if (Settings.Default.IsOneForm)
                {
                    // `newindex` is the previous device in polling order. A value of -1 means the
                    // current device is the first, so the previous one wraps round to the last
                    // device.
                    int newindex = index - 1;
                    // Type "F" devices are read as voltages, and each has rows in `gvVoltages`
                    // keyed "MAC_1" to "MAC_4".
                    if (dr.Type == "F")
                    {
                        string macname = "";
                        // For the first device, the previous device is the last in the list. Its
                        // voltage rows are found by taking the MAC prefix of the last key
                        // enumerated in `gvVoltages`.
                        if (newindex == -1)
                        {
                            DeviceModel lastdevice = ArryModel.devicelist[ArryModel.devicelist.Count - 1];
                            int needcount = ArryModel.gvVoltages.Count;
                            int j = 0;
                            foreach (string item in ArryModel.gvVoltages.Keys)
                            {
                                string v = item;
                                j++;
                                // Example: keys "AA_1" to "AA_4" and "BB_1" to "BB_4" give
                                // `needcount` 8, so `j` hits 8 at "BB_4" and `macname` becomes
                                // "BB".
                                if (j == needcount)
                                {
                                    string[] strarr = v.Split('_');
                                    macname = strarr[0];
                                    break;
                                }
                            }

                            // The rows are cleared only if that key's MAC belongs to the last
                            // device. If the last device is not a voltage device, nothing is
                            // cleared here.
                            if (lastdevice.MAC == macname)
                            {
                                // Each voltage device owns exactly four rows, suffixed 1 to 4.
                                for (int i = 1; i < 5; i++)
                                {
                                    ArryModel.gvVoltages[macname + "_" + i].DefaultCellStyle.BackColor = Color.White;
                                }
                            }
                        }
                        else
                        {
                            // Scans keys until one contains the current MAC as a substring, so
                            // `macname` ends as the MAC of the key just before it. Example: with
                            // keys "AA_1" to "AA_4" and then "BB_1", selecting BB stops at "BB_1"
                            // with `macname` "AA".
                            foreach (string item in ArryModel.gvVoltages.Keys)
                            {
                                string v = item;
                                if (v.Contains(dr.MAC))
                                {
                                    break;
                                }
                                string[] strarr = v.Split('_');
                                macname = strarr[0];
                            }

                            // An empty `macname` means the current device's key came first, so its
                            // own four rows are whitened instead.
                            if (macname == "")
                            {
                                for (int i = 1; i < 5; i++)
                                {
                                    ArryModel.gvVoltages[dr.MAC + "_" + i].DefaultCellStyle.BackColor = Color.White;
                                }
                            }
                            else
                            {
                                for (int i = 1; i < 5; i++)
                                {
                                    ArryModel.gvVoltages[macname + "_" + i].DefaultCellStyle.BackColor = Color.White;
                                }
                            }

                        }
                        //Clear grid temperature color
                        foreach (string item in ArryModel.gvrows.Keys)
                        {
                            string v = item;
                            ArryModel.gvrows[v].DefaultCellStyle.BackColor = Color.White;
                        }
                        Thread.Sleep(100);
                        // Returning here skips the previous-device temperature clearing below,
                        // which applies only when the current device is not type "F".
                        return;
                    }
                    else
                    {
                        // A temperature device is being selected, so all voltage rows are cleared
                        // at once.
                        if (ArryModel.gvVoltages.Count > 0)
                        {
                            foreach (string item in ArryModel.gvVoltages.Keys)
                            {
                                string v = item;
                               
                                ArryModel.gvVoltages[v].DefaultCellStyle.BackColor = Color.White;
                            }
                        }
                    }
                    // Temperature rows are keyed by the IP alone when a device has no probes.
                    // Otherwise each probe has its own row keyed "IP:probename".
                    if (index != 0)
                    {
                        DeviceModel lastdevice = ArryModel.devicelist[newindex];
                        if (lastdevice.Type != "F")
                        {
                            if (lastdevice.Tantoulist.Count == 0)
                            {
                                ArryModel.gvrows[lastdevice.Ip].DefaultCellStyle.BackColor = Color.White;
                            }
                            else
                            {
                                foreach (TantouModel tm in lastdevice.Tantoulist)
                                {
                                    string k = lastdevice.Ip + ":" + tm.Tantouname;
                                    ArryModel.gvrows[k].DefaultCellStyle.BackColor = Color.White;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The first device wraps to the last one, and here the row keys are built
                        // from `HideIp` rather than `Ip`.
                        int index1 = ArryModel.devicelist.Count - 1;
                        DeviceModel lastdevice = ArryModel.devicelist[index1];
                        if (lastdevice.Type != "F")
                        {
                            if (lastdevice.Tantoulist.Count == 0)
                            {
                                ArryModel.gvrows[lastdevice.HideIp].DefaultCellStyle.BackColor = Color.White;
                            }
                            else
                            {
                                foreach (TantouModel tm in lastdevice.Tantoulist)
                                {
                                    string k = lastdevice.HideIp + ":" + tm.Tantouname;
                                    ArryModel.gvrows[k].DefaultCellStyle.BackColor = Color.White;
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {

                setvalue(" ", ex.Message);
            }

        }

        #region 温控程式始终在系统托盘中运行
        /// <summary>
        /// Cancelling the close and hiding the form keeps it, and the program, running in the tray.
        /// </summary>
        private void realTemp_FormClosing(object sender, FormClosingEventArgs e)
        {
            Form form = (Form)sender;
            form.Hide();
            e.Cancel = true;//必须设置成true否则程序根本没关
        }
        #endregion

        //Delegation has been added to manually modify the interface controls

        #region UDP receives data
        delegate void labelText(int conncount,int truecount);
        /// <summary>
        /// Computes the read success rate as a percentage with two decimals. Example: 45 successes
        /// out of 50 attempts gives 0.9, shown as "90.00". Double division never throws. With 0
        /// attempts the share is NaN or Infinity and fails the range test, as does a success count
        /// above the attempt count; in those cases the attempt counter is reset to the success
        /// count.
        /// </summary>
        public void SetConntionCount(int conncount, int truecount)
        {

            
            double successes = truecount;
            double attempts = conncount;
            double share = successes / attempts;
            if (share >= 0 && share <= 1)
            {
                share *= 100;
                lblintervalue.Text = share.ToString("F2");
            }
            else
            {
                IpDAL.conncount = IpDAL.truecount;
            }
        }

        /// <summary>
        /// Queues the next device index for `ProcessingQueue`. Once `deviceindex` runs past the
        /// end, it restarts at 0 and queues 0 without advancing, so the following call queues 0
        /// again before moving on.
        /// </summary>
        public void AddQueue()
        {

            if (deviceindex >= ArryModel.devicelist.Count)
            {
                deviceindex = 0;
                
                indexqueue.Enqueue(deviceindex);
            }
            else
            {
                indexqueue.Enqueue(deviceindex);
                deviceindex++;
                
            }
        }

        /// <summary>
        /// Runs forever, so it must sit on a dedicated thread. Each queued index is handed to a
        /// pool thread running `ReadDataByIndex`, and `SetMaxThreads(5, 5)` asks the pool to cap
        /// worker and I/O threads at five. `Sleep(1)` keeps the loop from spinning a core while the
        /// queue is empty.
        /// </summary>
        public void ProcessingQueue()
        {
            ThreadPool.SetMaxThreads(5, 5);
            while (true)
            {
                if (indexqueue.Count > 0)
                {
                    
                    int index = indexqueue.Dequeue();
                 
                    ThreadPool.QueueUserWorkItem(new WaitCallback(ReadDataByIndex), index);
                }
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Body of a long-lived polling thread. The device index comes from `threadreadindex`,
        /// keyed by managed thread id. The thread's `Name`, parsed as an integer, picks this
        /// thread's event in `manuals`. Each pass reads once and then blocks until other code sets
        /// that event.
        /// </summary>
        public void RunReadData()
        { 
            while (true)
            {
                int threadid = Thread.CurrentThread.ManagedThreadId;
                int index = ArryModel.threadreadindex[threadid];
                int areindex = Convert.ToInt32(Thread.CurrentThread.Name);
                // The event is reset before the read so that a `Set` arriving during the read
                // still releases the `WaitOne` at the end.
                ArryModel.manuals[areindex].Reset();
                SelNode sf = new SelNode(SelectNode);
                // `Invoke` blocks until the UI thread has run `SelectNode`, so the highlight is in
                // place before the read starts.
                this.Invoke(sf, new object[] { index }); //Select the corresponding IP temperature display

                string strOK = "";
                DeviceModel dr = null;
                try
                {
                    dr = ArryModel.devicelist[index];
                    if (Settings.Default.IsOneForm)
                    {
                        ReadTempChangColor(dr);
                    }
                    // Types "B" and "D" also have relay information fetched before the main read.
                    if (dr.Type == "B"||dr.Type=="D")
                        IpDAL.GetRelayInfo(dr);
                    if (dr.Type == "F")
                    {
                        // A non-empty `strOK` after any read is treated below as a connection
                        // failure.
                        IpDAL.GetDeviceTM7705Voltage(dr, ref strOK);
                    }
                    else//GetTem
                    {
                        // Temperatures are read twice, 100 ms apart, and each result's probe list
                        // is copied into its own list for comparison.
                        IpDAL.GetTem(dr, ref strOK); //a1
                        Thread.Sleep(100);
                        List<TantouModel> templist = new List<TantouModel>();
                        foreach (TantouModel item in dr.Tantoulist)
                        {
                            TantouModel tm = item;
                            templist.Add(tm);
                        }

                        IpDAL.GetTem(dr, ref strOK); //a2
                        Thread.Sleep(100);
                        List<TantouModel> templist2 = new List<TantouModel>();
                        foreach (TantouModel item in dr.Tantoulist)
                        {
                            TantouModel tm = item;
                            templist2.Add(tm);
                        }
                        // If a probe with the same id reads more than 3 lower on the second read,
                        // one third read is taken. Example: 28.0 then 24.5 differ by 3.5, which
                        // triggers it. At most one extra read happens because of the `break`.
                        for (int j = 0; j < templist.Count; j++)
                        {
                            if (templist[j].TantouId == templist2[j].TantouId && templist[j].Tem - templist2[j].Tem > 3)
                            {
                                IpDAL.GetTem(dr, ref strOK); //a3
                                break;
                            }
                        }
                    }
                    // The success-rate label is refreshed after every read, whether it succeeded
                    // or failed.
                    labelText damai = new labelText(SetConntionCount);
                    this.Invoke(damai, new object[] { IpDAL.conncount, IpDAL.truecount });
                    // Failure path: in real-time one-form mode the device is shown as offline. A
                    // retry message is then posted, naming the device by `DeviceName`, or by
                    // `HideIp` when the name is null or empty.
                    if (strOK != "")
                    {
                        if (Settings.Default.RealtimedataModel)
                        {
                            //Disconnect treatment
                            if (Settings.Default.IsOneForm)
                            {
                                SetDeviceoffText(dr);
                            }
                        }
                        set st = new set(setvalue);
                        if (dr.DeviceName==null||dr.DeviceName == "")
                        {
                            this.Invoke(st, new object[] { dr.HideIp, "Network connection fails the system will try to connect again..." });
                        }
                        else
                        {
                            this.Invoke(st, new object[] { dr.DeviceName, "Network connection fails the system will try to connect again..." });
                        }

                    }
                    else
                    {
                        try
                        {
                            // Display depends on settings. One-form mode fills the voltage or
                            // temperature grid according to device type, and the other mode uses
                            // `NewBindShi`.
                            if (Settings.Default.RealtimedataModel)
                            {
                                if (Settings.Default.IsOneForm)
                                {
                                    if (dr.Type == "F")
                                        BindDeviceVoltage(dr);
                                    else
                                    {
                                        BindRealTemp(dr);
                                    }
                                }
                                else
                                    NewBindShi(dr);
                            }
                            // `LogModel` takes precedence, and the text file is written only when
                            // the log grid is off.
                            if (Settings.Default.LogModel)
                                BindLog(dr);
                            else
                            {
                                if (Settings.Default.WriteDataText)
                                {
                                    WriteLogFile(dr);
                                }
                            }
                            // Curves are drawn only while `loadbl` is false.
                            if (!loadbl)
                            {
                                if (Settings.Default.RealCurveModel)
                                    Bindcur(dr);
                            }
                            bool sound = Settings.Default.SoundFunction;
                            bool email = Settings.Default.EmailFunction;

                            // Alarm handling is chosen by device type. `BeginInvoke` queues it on
                            // the UI thread without blocking this polling thread.
                            if (Settings.Default.SoundFunction || Settings.Default.EmailFunction)
                            {
                                if (dr.Type != "F")
                                {
                                    AlarmFunction f = Alarm;
                                    this.BeginInvoke(f, dr);
                                }
                                else
                                {
                                    AlarmFunction f = ReadDataAlarm;
                                    this.BeginInvoke(f, dr);
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            set st = new set(setvalue);
                            this.Invoke(st, new object[] { dr.HideIp, ex.Message });
                        }
                    }
                }
                catch (Exception ex)
                {
                    string error2 = ex.Message;
                    if (dr != null)
                    {
                        set st = new set(setvalue);
                        this.Invoke(st, new object[] { dr.HideIp, ex.Message });
                    }
                }
                // Suspends this thread until its event in `manuals` is set again, and then the
                // loop reads once more.
                ArryModel.manuals[areindex].WaitOne(); // Suspend thread
            }
        }

        /// <summary>
        /// Pool-thread callback that performs one read of the device at the boxed index and
        /// returns. It follows the same steps as one pass of `RunReadData`, but it waits for the
        /// alarm handlers with `Invoke`.
        /// </summary>
        public void ReadDataByIndex(object o)
        {
            int index = (int)o;
            SelNode sf = new SelNode(SelectNode);
            this.Invoke(sf, new object[] { index }); //Select the corresponding IP temperature display

            string strOK = "";
            DeviceModel dr = null;
            try
            {
                dr = ArryModel.devicelist[index];
                if (Settings.Default.IsOneForm)
                {
                    ReadTempChangColor(dr);
                }
                // Relay info for types "B" and "D" is fetched first, then voltage or temperature
                // according to type.
                if (dr.Type == "B" || dr.Type == "D")
                    IpDAL.GetRelayInfo(dr);
                if (dr.Type == "F")
                {
                    IpDAL.GetDeviceTM7705Voltage(dr, ref strOK);
                }
                else//GetTem
                {
                    // Same double read and conditional third read as in `RunReadData`, where a
                    // probe drop of more than 3 between reads triggers another `GetTem`.
                    IpDAL.GetTem(dr, ref strOK); //a1
                    Thread.Sleep(100);
                    List<TantouModel> templist = new List<TantouModel>();
                    foreach (TantouModel item in dr.Tantoulist)
                    {
                        TantouModel tm = item;
                        templist.Add(tm);
                    }

                    IpDAL.GetTem(dr, ref strOK); //a2
                    Thread.Sleep(100);
                    List<TantouModel> templist2 = new List<TantouModel>();
                    foreach (TantouModel item in dr.Tantoulist)
                    {
                        TantouModel tm = item;
                        templist2.Add(tm);
                    }
                    for (int j = 0; j < templist.Count; j++)
                    {
                        if (templist[j].TantouId == templist2[j].TantouId && templist[j].Tem - templist2[j].Tem > 3)
                        {
                            IpDAL.GetTem(dr, ref strOK); //a3
                            break;
                        }
                    }
                }
                labelText damai = new labelText(SetConntionCount);
                this.Invoke(damai, new object[] { IpDAL.conncount, IpDAL.truecount });
                // A non-empty `strOK` marks the read as failed and routes to the offline and
                // retry-message handling.
                if (strOK != "")
                {
                    if (Settings.Default.RealtimedataModel)
                    {
                        //Disconnect treatment
                        if (Settings.Default.IsOneForm)
                        {
                            SetDeviceoffText(dr);
                        }
                    }
                    set st = new set(setvalue);
                    if (dr.DeviceName==null||dr.DeviceName == "")
                    {
                        this.Invoke(st, new object[] { dr.HideIp, "Network connection fails the system will try to connect again..." });
                    }
                    else
                    {
                        this.Invoke(st, new object[] { dr.DeviceName, "Network connection fails the system will try to connect again..." });
                    }

                }
                else
                {
                    try
                    {
                        if (Settings.Default.RealtimedataModel)
                        {
                            if (Settings.Default.IsOneForm)
                            {
                                if (dr.Type == "F")
                                    BindDeviceVoltage(dr);
                                else
                                    BindRealTemp(dr);
                            }
                            else
                                NewBindShi(dr);
                        }
                        if (Settings.Default.LogModel)
                            BindLog(dr);
                        else
                        {
                            if (Settings.Default.WriteDataText)
                            {
                                WriteLogFile(dr);
                            }
                        }

                        if (!loadbl)
                        {
                            if (Settings.Default.RealCurveModel)
                                Bindcur(dr);
                        }
                        bool sound = Settings.Default.SoundFunction;
                        bool email = Settings.Default.EmailFunction;

                        if (Settings.Default.SoundFunction || Settings.Default.EmailFunction)
                        {
                            if (dr.Type != "F")
                            {
                                AlarmFunction f = Alarm;
                                // Unlike `RunReadData`, the pool thread waits here until the alarm
                                // handler finishes on the UI thread.
                                this.Invoke(f, dr);
                            }
                            else
                            {
                                AlarmFunction f = ReadDataAlarm;
                                this.Invoke(f, dr);
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        set st = new set(setvalue);
                        this.Invoke(st, new object[] { dr.HideIp, ex.Message });
                    }
                }
            }
            catch (Exception ex)
            {
                string error2 = ex.Message;
                if (dr != null)
                {
                    set st = new set(setvalue);
                    this.Invoke(st, new object[] { dr.HideIp, ex.Message });
                }
            }
            
        }

        delegate void SelNode(int index);
        /// <summary>
        /// One timer-driven poll of the device at `deviceindex`, run on a fresh thread for each
        /// tick. `deviceindex` advances on every path, including both catch blocks, so a failing
        /// device never stalls the rotation. On top of the shared read logic, a connection failure
        /// starts the sound at `SoundPath`, and a later success stops it.
        /// </summary>
        public void bintem()
        {
            string strOK = "";
            DeviceModel dr = null;
            try
            {
                // The index wraps to the first device once it passes the end of the list.
                if (deviceindex >= ArryModel.devicelist.Count) //Reset to top
                {
                    deviceindex = 0;
                }
                SelNode sf = new SelNode(SelectNode);
                this.Invoke(sf, new object[] { deviceindex });

                dr = ArryModel.devicelist[deviceindex];
                if (Settings.Default.IsOneForm)
                {
                    ReadTempChangColor(dr);
                }
                if (dr.Type == "B" || dr.Type == "D")
                    IpDAL.GetRelayInfo(dr);
                if (dr.Type == "F")
                {
                    IpDAL.GetDeviceTM7705Voltage(dr, ref strOK);
                }
                else//GetTem
                {
                    IpDAL.GetTem(dr, ref strOK); //a1
                    Thread.Sleep(100);
                    List<TantouModel> templist = new List<TantouModel>();
                    foreach (TantouModel item in dr.Tantoulist)
                    {
                        TantouModel tm = item;
                        templist.Add(tm);
                    }

                    IpDAL.GetTem(dr, ref strOK); //a2
                    Thread.Sleep(100);
                    List<TantouModel> templist2 = new List<TantouModel>();
                    foreach (TantouModel item in dr.Tantoulist)
                    {
                        TantouModel tm = item;
                        templist2.Add(tm);
                    }
                    for (int j = 0; j < templist.Count; j++)
                    {
                        if (templist[j].TantouId == templist2[j].TantouId && templist[j].Tem - templist2[j].Tem > 3)
                        {
                            IpDAL.GetTem(dr, ref strOK); //a3
                            break;
                        }
                    }
                }
                labelText damai = new labelText(SetConntionCount);
                this.Invoke(damai, new object[] { IpDAL.conncount, IpDAL.truecount });
                if (strOK != "")
                {
                    if (Settings.Default.RealtimedataModel)
                    {
                        //Disconnect treatment
                        if (Settings.Default.IsOneForm)
                        {
                            SetDeviceoffText(dr);
                        }
                    }
                    // The failure sound plays and `isplay` and `isunconn` are set, so a later
                    // successful read knows to stop the player.
                    axWindowsMediaPlayer1.URL = Settings.Default.SoundPath;
                    axWindowsMediaPlayer1.Ctlcontrols.play();
                    WMPPlayState state = axWindowsMediaPlayer1.playState;
                    isplay = true;
                    isunconn = true;
                    set st = new set(setvalue);
                    if (dr.DeviceName==null||dr.DeviceName == "")
                    {
                        this.Invoke(st, new object[] { dr.HideIp, "Network connection fails the system will try to connect again..." });
                    }
                    else
                    {
                        this.Invoke(st, new object[] { dr.DeviceName, "Network connection fails the system will try to connect again..." });
                    }
                    deviceindex++;

                }
                else
                {
                    // `isunconn` is not cleared here, so `stop` is called on every later
                    // successful read.
                    if (isunconn)
                    {
                        axWindowsMediaPlayer1.Ctlcontrols.stop();
                    }
                    try
                    {
                        if (Settings.Default.RealtimedataModel)
                        {
                            if (Settings.Default.IsOneForm)
                            {
                                if (dr.Type =="F")
                                    BindDeviceVoltage(dr);
                                else
                                    BindRealTemp(dr);
                            }
                            else
                                NewBindShi(dr);
                        }
                        if (Settings.Default.LogModel)
                        {
                            BindLog(dr);
                        }
                        else
                        {
                            if (Settings.Default.WriteDataText)
                            {
                                WriteLogFile(dr);
                            }
                        }
                        if (!loadbl)
                        {
                            // Curves are drawn through the `CurShow` delegate's asynchronous
                            // `BeginInvoke`, so drawing does not hold up this thread.
                            if (Settings.Default.RealCurveModel)
                                CurShow.BeginInvoke(dr, null, null);
                        }

                        bool sound = Settings.Default.SoundFunction;
                        bool email = Settings.Default.EmailFunction;

                        if (Settings.Default.SoundFunction || Settings.Default.EmailFunction)
                        {
                            if (dr.Type != "F")
                            {
                                AlarmFunction f = Alarm;
                                this.Invoke(f, dr);
                            }
                            else
                            {
                                AlarmFunction f = ReadDataAlarm;
                                this.Invoke(f, dr);
                            }
                        }
                        deviceindex++;
                    }
                    catch (Exception ex)
                    {
                        set st = new set(setvalue);
                        this.Invoke(st, new object[] { dr.HideIp, ex.Message });
                        deviceindex++;
                    }

                }
                // Runs after both the success and the failure branches, but not when the outer
                // catch fires.
                IpDAL.DaemonThreadBytes(dr);
                // The thread stays alive 250 ms more. The timer starts a new poll only after this
                // thread stops, so this pause sets the minimum spacing between reads.
                Thread.Sleep(250);
            }
            catch (Exception ex)
            {
                string error2 = ex.Message;
                if (dr != null)
                {
                    set st = new set(setvalue);
                    this.Invoke(st, new object[] { dr.HideIp, ex.Message });
                }
                deviceindex++;
            }
        }
        #endregion

        /// <summary>
        /// Appends one voltage row for `device` to `gv`, writing the running log id into `o[0]` and
        /// the per-device file counter into `oo[0]`. It touches controls, so it must run on the UI
        /// thread. Any exception is swallowed.
        /// </summary>
        public void ChangVoltage(DeviceModel device, DataGridView gv, object[] o, object[] oo)
        {
            try
            {
                // The file counter grows on every call, even when the log limit stops rows from
                // being added.
                device.Voltagedatafilecount += 1;
                oo[0] = device.Voltagedatafilecount;
                // A `MaxLogNum` of 0 means the log is unlimited.
                if (Settings.Default.MaxLogNum == 0)
                {
                    try
                    {
                        device.VoltageLogId += 1;
                    }
                    catch (Exception)
                    {
                        device.VoltageLogId = 1;
                    }
                    o[0] = device.VoltageLogId;
                    int rowindex = gv.Rows.Add(o);
                    gv.Rows[rowindex].Selected = true;
                    // Scrolling to the last row keeps the newest reading visible.
                    gv.FirstDisplayedScrollingRowIndex = gv.Rows.Count - 1;
                }
                else if (Settings.Default.MaxLogNum < device.VoltageLogId + 1)
                {
                    // Without `LogIsClear`, no row is added and only a message is shown, in
                    // English or Chinese by the `Language` setting.
                    if (!Settings.Default.LogIsClear)
                    {
                        string msg = "";
                        if (Settings.Default.Language)
                        {
                            if (device.DeviceName == null)
                                msg = device.HideIp + ": Reached the maximum number of log records log Voltage data will no longer\n";
                            else
                                msg = device.DeviceName + "(" + device.HideIp + "): Reached the maximum number of log Voltage records log data will no longer\n";
                        }
                        else
                        {
                            if (device.DeviceName == null)
                                msg = device.HideIp + ":电压日志数据达到设置记录最大值，将不再记录\n";
                            else
                                msg = device.DeviceName + "(" + device.HideIp + ")电压日志数据达到设置记录最大值，将不再记录\n";
                        }
                        tbxmessage.Text = DateTime.Now.ToString() + ":" + msg;
                    }
                    else
                    {
                        // With `LogIsClear`, the grid is emptied and numbering restarts at 1 with
                        // this row.
                        device.VoltageLogId = 0;
                        gv.Rows.Clear();
                        device.VoltageLogId += 1;
                        o[0] = device.VoltageLogId;
                        int rowindex = gv.Rows.Add(o);
                        gv.Rows[rowindex].Selected = true;
                        gv.FirstDisplayedScrollingRowIndex = gv.Rows.Count - 1;
                    }
                }
                else
                {
                    try
                    {
                        device.VoltageLogId += 1;
                    }
                    catch (Exception)
                    {
                        device.VoltageLogId = 1;
                    }
                    o[0] = device.VoltageLogId;
                    int rowindex = gv.Rows.Add(o);
                    gv.Rows[rowindex].Selected = true;
                    gv.FirstDisplayedScrollingRowIndex = gv.Rows.Count - 1;
                }
                // The CSV file is written whether or not a row was added to the grid.
                if (Settings.Default.WriteDataText)
                {
                    CSVDemo.WirteVolgateFile(device, this, oo);
                }
            }
            catch (Exception)
            {
            }
        }

        #region Timer
        /// <summary>
        /// Drives the `bintem` polling path. With no devices, it stops the timer, disables the
        /// start and stop buttons and tells the user in the configured language.
        /// </summary>
        private void RealTempTimer_Tick(object sender, EventArgs e)
        {
            var devcount = ArryModel.devicelist.Count;
            if (devcount == 0)
            {
                RealTempTimer.Enabled = false;
                btnStart.Enabled = false;
                btnStop.Enabled = false;
                if (Settings.Default.Language)
                {
                    MessageBox.Show("No device found!\nPlease check device IP,Search IP range,network connection,or search again");
                }
                else
                    MessageBox.Show("无设备请检查设备和网络，或者重新搜索.");


            }
            else
            {
                // A pending interval change in `time` is applied once, and `isInterVal` is cleared
                // so it is not applied again.
                if (isInterVal)
                {
                    RealTempTimer.Interval = time;
                    isInterVal = false;
                }
                // A new `bintem` thread starts only if none exists yet or the previous one has
                // stopped. Ticks that arrive while a poll is running are skipped, so at most one
                // such thread runs at a time.
                if (thread != null && (thread.ThreadState & ThreadState.Stopped) != 0)
                {
                    thread = new Thread(bintem);
                    thread.Priority = ThreadPriority.Highest;
                    // A background thread does not keep the process alive after the form exits.
                    thread.IsBackground = true;
                    thread.Start();
                }
                else if (thread == null)
                {
                    thread = new Thread(bintem);
                    thread.Priority = ThreadPriority.Highest;
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
        }

        #endregion
    }
}
