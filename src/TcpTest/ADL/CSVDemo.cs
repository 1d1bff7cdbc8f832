/*
 * Appends device readings to per-device CSV log files, moving on to numbered files once a file's
 * counted rows pass the configured maximum, and reports progress and errors in the main form's
 * message box. WriteTxt handles the main log: it picks or creates the target file, writes a date
 * and column-header block when the device flag says one is due, and appends the row. It then
 * appends a 3DES-encrypted copy of the same row and, when alarm text is given, an alarm-log entry.
 * WirteVolgateFile repeats the rollover and header logic for a separate voltage log with a fixed
 * header and no encrypted copy. The two static dictionaries persist across calls, so each rollover
 * notice is shown once per process, and the header flags on the device model tie successive calls
 * together. writeAlarm and writeOff append single lines to an alarm log in the user's documents
 * folder, and only when that file already exists.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using _1W340.ADL;
using _1W340;
using System.Windows.Forms;
using Properties = _1W340.Properties;
namespace TcpTest.ADL
{
    /// <summary>
    /// Holds only static members; everything carried between calls lives in the two dictionaries
    /// below and in the header flags and file number on the device model.
    /// </summary>
    public class CSVDemo
    {
        /// <summary>
        /// Keys of the form HideIp-n for main-log rollover files whose overflow notice has already
        /// been shown; a value of true suppresses repeat notices for the rest of the process, and
        /// no entry is ever removed here.
        /// </summary>
        public static Dictionary<string, bool> dicip = new Dictionary<string, bool>();
        /// <summary>
        /// Same role as dicip for the voltage log; keys use the same HideIp-n form without the
        /// _Voltage suffix, but because they live in a separate dictionary the two logs never
        /// suppress each other's notices.
        /// </summary>
        public static Dictionary<string, bool> dicVoltage = new Dictionary<string, bool>();
        /// <summary>
        /// 写文件
        /// </summary>
        /// <param name="text">数据</param>
        /// <param name="alrstring">记录异常</param>
        public static void WriteTxt(TcpTest.Model.DeviceModel device, object[] text, string alrstring, DataGridView gv, MainForm mainForm,string alrstringtxt)
        {
            // Read outside the try so the catch block at the end can still name the file extension
            // in its error message.
            string extension = Properties.Settings.Default.FileExtension;
            try
            {
                // Set only when a header block is written to the plain file, so the encrypted copy
                // further down gets a matching encrypted header in the same call.
                bool iscol = false;
                // The row values are copied before use, and the copy is what gets formatted into
                // the CSV line.
                object[] objtxt = new object[text.Length];
                text.CopyTo(objtxt, 0);
                string path = Properties.Settings.Default.FilePath;

                // Filenum "0" selects the base file, HideIp plus extension; any other value
                // selects the rollover file HideIp-n, so Filenum "2" gives path\HideIp-2 plus the
                // configured extension.
                string filepath = "";
                if(device.Filenum=="0")
                filepath = path + "\\" + device.HideIp + extension;
                else
                    filepath = path + "\\" + device.HideIp + "-" + device.Filenum + extension;
                // These are reassigned by whichever branch runs below, and that branch must leave
                // file holding an open writer before the header and row are written.
                StreamWriter file = null;
                StreamReader reader = null;
                FileStream fs = null;

                // Stays 0 when the file is missing or cannot be read, and in both of those cases
                // no rollover is triggered.
                int count = 0;  //记录日志文件中的行数
                // Zero disables rollover entirely and sends control to the plain append branch
                // further down; any other value is the row limit per file.
                int MaxFileNum = Properties.Settings.Default.MaxFileNum;  //判断是否需要存储到其他文件中

                if (MaxFileNum != 0)
                {
                    // A missing file is opened in append mode, which creates it, and count stays
                    // 0, so the limit check below cannot trigger.
                    if (!File.Exists(filepath))
                    {
                        fs = new FileStream(filepath, FileMode.Append, FileAccess.Write);
                        file = new StreamWriter(fs, System.Text.Encoding.Default);
                    }
                    else
                    {
                        try
                        {
                            // Read-only pass over the whole file just to count rows; the stream is
                            // closed again before any writer is opened on it.
                            fs = new FileStream(filepath, FileMode.Open, FileAccess.Read);
                            reader = new StreamReader(fs, System.Text.Encoding.Default);
                            string ycount = reader.ReadToEnd();//将日志文件中的所有内容读出来
                            string[] line = ycount.Split('\n');   //获取行数
                            count = line.Length; //获取行数
                            //自定义列标题的个数也算到行数中，需要去除
                            string[] split = { "NO,time" };
                            // Each header block contains the NO,time column text, so splitting on
                            // it yields one piece more than the number of headers. Five lines per
                            // header block are subtracted from the raw line count: 120 lines split
                            // into 3 pieces gives 120 - 2*5 = 110 counted rows.
                            string[] str = ycount.Split(split, StringSplitOptions.RemoveEmptyEntries);
                            int Difference = str.Length - 1;
                            Difference *= 5;
                            count -= Difference;
                            fs.Close();
                            reader.Close();
                            // fs is cleared after closing so that the not-exceeded branch below
                            // finds both fs and file null and opens this same file for appending.
                            fs = null;
                        }
                        catch (OutOfMemoryException ex) { GC.Collect(); }
                        catch (Exception ex) { }
                    }
                    // Rollover happens only when count is strictly greater than the limit. With
                    // MaxFileNum 100, a count of 100 still appends to this file, and a count of
                    // 101 moves on to the next number.
                    if (count > MaxFileNum)
                    {


                        // Filenum must parse as an integer; a non-numeric value throws here and
                        // ends up in the outer catch, which only reports an error.
                        int file1 = Convert.ToInt32(device.Filenum);
                        // The loop walks forward from the current number to the first numbered
                        // file that is missing or under the limit.
                        while (true)
                        {
                            file1++;
                            // Rollover files always carry a number suffix; searching from base
                            // file 0, the first candidate is HideIp-1.
                            string extfilepath = path + "\\" + device.HideIp + "-" + file1 + extension;
                            if (File.Exists(extfilepath))
                            {
                                try
                                {
                                    int count1 = 0;
                                    // An existing candidate is counted the same way as the current
                                    // file, with five lines subtracted for each NO,time header
                                    // block.
                                    fs = new FileStream(extfilepath, FileMode.Open, FileAccess.Read);
                                    reader = new StreamReader(fs, System.Text.Encoding.Default);
                                    string ycount1 = reader.ReadToEnd();
                                    string[] line1 = ycount1.Split('\n');
                                    string[] split1 = { "NO,time" };
                                    string[] str1 = ycount1.Split(split1, StringSplitOptions.RemoveEmptyEntries);
                                    int Difference = str1.Length - 1;
                                    Difference *= 5;
                                    count1 = line1.Length;
                                    count1 -= Difference;
                                    fs.Close();
                                    reader.Close();
                                    // If this existing file is full as well, no writer is
                                    // opened and the loop goes on to the next number.
                                    if (count1 < MaxFileNum)
                                    {
                                        // Stores the chosen number through XMLOperating before the
                                        // notice and the writer are set up; the messages below
                                        // build the file name from file1 directly.
                                        XMLOperating.UpdateFileNum(device, file1.ToString());
                                        // The key is added once with false, so the indexer lookup
                                        // on the next line cannot fail the first time this file is
                                        // seen.
                                        if (!dicip.ContainsKey(device.HideIp + "-" + file1))
                                        {
                                            dicip.Add(device.HideIp + "-" + file1, false);
                                        }
                                        if (!dicip[device.HideIp + "-" + file1]) //发送一次（防止点击多次）
                                        {
                                            // Marked before the message is built, so later calls
                                            // that land on the same rollover file skip the notice.
                                            dicip[device.HideIp + "-" + file1] = true;
                                            string fileoverflow = "";
                                            // Language true selects the English text and false the
                                            // Chinese text; a null DeviceName falls back to HideIp
                                            // alone.
                                            if (Properties.Settings.Default.Language)
                                            {
                                                if (device.DeviceName == null)
                                                {
                                                    fileoverflow = device.HideIp + ": Equipment log file has exceeded the maximum value you set will be saved to another file:" + device.HideIp + "-" + file1 + extension + ".\n";
                                                }
                                                else
                                                {
                                                    fileoverflow = device.DeviceName + "(" + device.HideIp + "): Equipment log file has exceeded the maximum value you set will be saved to another file:" + device.HideIp + "-" + file1 + extension + ".\n";
                                                }
                                            }
                                            else
                                            {
                                                if (device.DeviceName == null)
                                                {
                                                    fileoverflow = device.HideIp + ":日志文件行数记录达到设置的最大值，将会记录到:" + device.HideIp + "-" + file1 + extension + "文件中。\n";
                                                }
                                                else
                                                {
                                                    fileoverflow = device.DeviceName + "(" + device.HideIp + "):日志文件行数记录达到设置的最大值，将会记录到:" + device.HideIp + "-" + file1 + extension + "文件中。\n";
                                                }
                                            }
                                            // Replaces the message box text rather than appending
                                            // to it, so only the latest notice stays visible.
                                            mainForm.tbxmessage.Text = System.DateTime.Now.ToString() + "  " + fileoverflow;
                                        }
                                        // An empty file gets a fresh header block; a partly filled
                                        // one is appended to without a new header unless the
                                        // device flag was already false.
                                        if (count1 == 0)
                                        {
                                            device.Isloadwrite = false;
                                        }
                                        fs = new FileStream(extfilepath, FileMode.Append, FileAccess.Write);
                                        file = new StreamWriter(fs, System.Text.Encoding.Default);
                                    }
                                }
                                catch (OutOfMemoryException ex) { GC.Collect(); }
                                catch (Exception ex) { }
                                // Leaves the loop only once a writer is open; otherwise file1
                                // advances to the next number.
                                if (file != null) break;
                            }
                            else //创建文件
                            {
                                // The first missing number becomes the new target, and the
                                // append-mode open below creates the file.
                                XMLOperating.UpdateFileNum(device, file1.ToString());
                                // Releases anything still open from earlier iterations before the
                                // new writer is assigned.
                                if (fs != null) fs.Close();
                                if (reader != null) reader.Close();
                                if (file != null) file.Close();
                                fs = new FileStream(extfilepath, FileMode.Append, FileAccess.Write);
                                file = new StreamWriter(fs, System.Text.Encoding.Default);
                                // A newly created file always starts with a header block.
                                device.Isloadwrite = false;
                                if (!dicip.ContainsKey(device.HideIp + "-" + file1))
                                {
                                    dicip.Add(device.HideIp + "-" + file1, false);
                                }
                                if (!dicip[device.HideIp + "-" + file1]) //发送一次（防止点击多次）
                                {
                                    dicip[device.HideIp + "-" + file1] = true;
                                    string fileoverflow = "";
                                    if (Properties.Settings.Default.Language)
                                    {
                                        if (device.DeviceName == null)
                                        {
                                            fileoverflow = device.HideIp + ":" + " Equipment log file has exceeded the maximum value you set will be saved to another file:" + device.HideIp + "-" + file1 + extension + ".\n";
                                        }
                                        else
                                        {
                                            fileoverflow = device.DeviceName + "(" + device.HideIp + "):" + " Equipment log file has exceeded the maximum value you set will be saved to another file:" + device.HideIp + "-" + file1 + extension + ".\n";
                                        }
                                    }
                                    else
                                    {
                                        if (device.DeviceName == null)
                                        {
                                            fileoverflow = device.HideIp + ":日志记录文件行数达到设置的最大值，将会记录到:" + device.HideIp + "-" + file1 + extension + "文件中。\n";
                                        }
                                        else
                                        {
                                            fileoverflow = device.DeviceName + "(" + device.HideIp + "):日志记录文件行数达到设置的最大值，将会记录到:" + device.HideIp + "-" + file1 + extension + "文件中.\n";
                                        }
                                    }
                                    mainForm.tbxmessage.Text = System.DateTime.Now.ToString() + "  " + fileoverflow;
                                }
                                // Creating a file always ends the search.
                                break;
                            }
                        }
                    }
                    else //没有超过
                    {
                        // Reached when count did not exceed the limit; the check avoids a second
                        // open when the missing-file branch above already opened a writer.
                        if (fs == null && file == null)
                        {
                            fs = new FileStream(filepath, FileMode.Append, FileAccess.Write);
                            file = new StreamWriter(fs, System.Text.Encoding.Default);
                        }
                    }
                }
                else
                {
                    // With MaxFileNum zero the file grows without limit; CreateNew is used only
                    // when the file is absent, so an existing file is never truncated.
                    if (File.Exists(filepath))
                    {
                        fs = new FileStream(filepath, FileMode.Append, FileAccess.Write);
                    }
                    else
                    {
                        fs = new FileStream(filepath, FileMode.CreateNew);
                    }
                    file = new StreamWriter(fs, System.Text.Encoding.Default);
                }


                // Isloadwrite false means the target needs a header block, for example after a
                // move to a new or empty rollover file.
                if (!device.Isloadwrite)
                {
                    // Failures while writing the header or the notice are swallowed, so the data
                    // row below is still written.
                    try
                    {
                        file.WriteLine("");
                        file.WriteLine("");
                        // The date line separates sessions within one file. The header row is
                        // built from the grid's column header texts, each followed by a comma, so
                        // columns NO and time would give NO,time,
                        file.WriteLine(System.DateTime.Now.ToString("yyyy-MM-dd"));
                        string str = "";
                        for (int i = 0; i < gv.ColumnCount; i++)
                        {
                            str += gv.Columns[i].HeaderText + ",";
                        }
                        file.WriteLine(str);
                        // Set right after the header so later calls append rows only; iscol
                        // carries the same fact on to the encrypted copy.
                        device.Isloadwrite = true;
                        iscol = true;
                        string cvs = "";
                        if (Properties.Settings.Default.Language)
                        {
                            if (device.Filenum != "0")
                                cvs = System.DateTime.Now.ToString() + " " + device.HideIp + "：The data stored in the file " + device.HideIp + "-" + device.Filenum + extension;
                            else
                                cvs = System.DateTime.Now.ToString() + " " + device.HideIp + "：The data stored in the file " + device.HideIp + extension;
                        }
                        else
                        {
                            if (device.Filenum != "0")
                                cvs = System.DateTime.Now.ToString() + " " + device.HideIp + "：数据保存在文件  " + device.HideIp + "-" + device.Filenum + extension;
                            else
                                cvs = System.DateTime.Now.ToString() + " " + device.HideIp + "：数据保存在文件  " + device.HideIp + extension;
                        }
                        // The notice names the file from Filenum as it stands on the device model
                        // at this point.
                        mainForm.tbxmessage.Text = cvs;
                    }
                    catch (Exception ex) { }
                }

                string strdata = "";
                if (text == null)
                {
                    file.Close();
                    fs.Close();
                    return;
                }


                // A failing ToString, for example on a null value, leaves strdata partly built,
                // and that partial line is still written below.
                try
                {
                    // Each value is followed by a comma, and any alarm text is added after the
                    // last comma on the same line: values 1 and 2.5 with alarm A give 1,2.5,A
                    foreach (object item in objtxt)
                    {
                        strdata += item.ToString() + ",";
                    }
                    if (!string.IsNullOrEmpty(alrstring))
                        strdata += alrstring;
                }
                catch (Exception)
                {
                }

                // The plain file is flushed and closed before the encrypted copy opens its own
                // stream.
                file.WriteLine(strdata);
                file.Flush();
                file.Close();
                fs.Close();






                //加密开始
                if (Properties.Settings.Default.ModelFile == "date")
                {
                    // In date mode, encrypted copies go into one folder per day, named by the
                    // current culture's short date string, so the folder name follows the
                    // machine's date format.
                    if (!Directory.Exists(path + "\\encryption\\date\\" + System.DateTime.Now.ToShortDateString()))
                    {
                        Directory.CreateDirectory(path + "\\encryption\\date\\" + System.DateTime.Now.ToShortDateString());
                    }
                    // Encrypted copies always use .txt regardless of FileExtension, and they
                    // follow the same Filenum suffix rule as the plain file.
                    if (device.Filenum == "0")
                        filepath = path + "\\encryption\\date\\" + System.DateTime.Now.ToShortDateString() + "\\" + device.HideIp + ".txt";
                    else
                        filepath = path + "\\encryption\\date\\" + System.DateTime.Now.ToShortDateString() + "\\" + device.HideIp + "-" + device.Filenum + ".txt";
                }
                else
                {
                    // Row mode keeps one encrypted file per device and file number, not split by
                    // day.
                    if (device.Filenum == "0")
                        filepath = path + "\\encryption\\row\\" + device.HideIp + ".txt";
                    else
                        filepath = path + "\\encryption\\row\\" + device.HideIp + "-" + device.Filenum + ".txt";
                }
                fs = new FileStream(filepath, FileMode.Append, FileAccess.Write);



                file = new StreamWriter(fs, System.Text.Encoding.Default);
                // The header is wrapped in square brackets before encryption, which sets it apart
                // from the data records once decrypted.
                if (iscol)
                {
                    try
                    {
                        string str = "";
                        for (int i = 0; i < gv.ColumnCount; i++)
                        {
                            str += gv.Columns[i].HeaderText + ",";
                        }
                        file.WriteLine(DESncrypt.Encrypt3DES("[" + str + "]"));
                        device.Isloadwrite = true;
                    }
                    catch { }
                }

                // Each encrypted record is written without a newline and followed by a fixed
                // marker string, so a reader of this file has to split on that marker rather than
                // on lines.
                file.Write(DESncrypt.Encrypt3DES(strdata)+"XkJY&Svgk@");
                file.Flush();
                file.Close();
                fs.Close();
                // Alarm entries go to AlarmLog.txt in the configured FilePath only when alrstring
                // is neither null nor empty. The text written is alrstringtxt, which is separate
                // from the alrstring added to the CSV row.
                if (alrstring != null)
                {
                    if (alrstring != "")
                    {
                        // path is overwritten here, and nothing later in the method uses the
                        // folder value.
                        path += "\\AlarmLog.txt";
                        fs = new FileStream(path, FileMode.Append, FileAccess.Write);
                        file = new StreamWriter(fs, System.Text.Encoding.Default);
                        file.Write(alrstringtxt);
                        file.Flush();
                        file.Close();
                        fs.Close();
                    }
                }
            }
            catch (Exception)
            {
                // Any exception in the whole write sequence, such as a file held open by another
                // program, is reported here and not rethrown, so callers cannot tell a failed
                // write from a successful one.
                string fileerror = "";
                if (Properties.Settings.Default.Language)
                {
                    if (device.DeviceName == null)
                        fileerror = device.HideIp + extension + " An unexpected error occurred writing file,This file may be opened \n";
                    else
                        fileerror = device.DeviceName + "(" + device.HideIp + ")" + extension + " An unexpected error occurred writing file,This file may be opened \n";
                }
                else
                {
                    if (device.DeviceName == null)
                        fileerror = device.HideIp + extension + " 写入文件发生意外的错误\n";
                    else
                        fileerror = device.DeviceName + "(" + device.HideIp + ")" + extension + " 写入文件发生意外的错误\n";
                }
                mainForm.tbxmessage.Text = System.DateTime.Now.ToString() + "  " + fileerror;
            }
        }

        /// <summary>
        /// 写电压报警文件
        /// </summary>
        /// <param name="text">数据</param>
        public static void WirteVolgateFile(TcpTest.Model.DeviceModel device, MainForm mainForm, object[] text)
        {
            // Follows the same plan as WriteTxt, but files carry a _Voltage suffix: HideIp_Voltage
            // plus extension for Filenum 0, and HideIp_Voltage-n otherwise.
            string extension = Properties.Settings.Default.FileExtension;
            try
            {
                string path = Properties.Settings.Default.FilePath;

                string filepath = "";
                if (device.Filenum == "0")
                    filepath = path + "\\" + device.HideIp + "_Voltage" + extension;
                else
                    filepath = path + "\\" + device.HideIp + "_Voltage-" + device.Filenum + extension;
                StreamWriter file = null;
                StreamReader reader = null;
                FileStream fs = null;

                int count = 0;  //记录日志文件中的行数
                int MaxFileNum = Properties.Settings.Default.MaxFileNum;  //判断是否需要存储到其他文件中

                // Zero again disables rollover; otherwise header blocks are counted by the
                // NO,DateTime text that this method's own header row starts with.
                if (MaxFileNum != 0)
                {
                    if (!File.Exists(filepath))
                    {
                        fs = new FileStream(filepath, FileMode.Append, FileAccess.Write);
                        file = new StreamWriter(fs, System.Text.Encoding.Default);
                    }
                    else
                    {
                        try
                        {
                            fs = new FileStream(filepath, FileMode.Open, FileAccess.Read);
                            reader = new StreamReader(fs, System.Text.Encoding.Default);
                            string ycount = reader.ReadToEnd();//将日志文件中的所有内容读出来
                            string[] line = ycount.Split('\n');   //获取行数
                            count = line.Length; //获取行数
                            //自定义列标题的个数也算到行数中，需要去除
                            string[] split = { "NO,DateTime" };
                            // With 3 split pieces, 2*5 = 10 lines are taken off the raw line count
                            // before it is compared with the limit.
                            string[] str = ycount.Split(split, StringSplitOptions.RemoveEmptyEntries);
                            int Difference = str.Length - 1;
                            Difference *= 5;
                            count -= Difference;
                            fs.Close();
                            reader.Close();
                            // Clearing fs lets the not-exceeded branch open the writer on this
                            // file.
                            fs = null;
                        }
                        catch (OutOfMemoryException ex) { GC.Collect(); }
                        catch (Exception ex) { }
                    }
                    if (count > MaxFileNum)
                    {


                        // Filenum must parse as an integer; a non-numeric value throws into the
                        // outer catch.
                        int file1 = Convert.ToInt32(device.Filenum);
                        while (true)
                        {
                            file1++;
                            string extfilepath = path + "\\" + device.HideIp + "_Voltage" + "-" + file1 + extension;
                            if (File.Exists(extfilepath))
                            {
                                try
                                {
                                    int count1 = 0;
                                    fs = new FileStream(extfilepath, FileMode.Open, FileAccess.Read);
                                    reader = new StreamReader(fs, System.Text.Encoding.Default);
                                    string ycount1 = reader.ReadToEnd();
                                    string[] line1 = ycount1.Split('\n');
                                    string[] split1 = { "NO,DateTime" };
                                    string[] str1 = ycount1.Split(split1, StringSplitOptions.RemoveEmptyEntries);
                                    int Difference = str1.Length - 1;
                                    Difference *= 5;
                                    count1 = line1.Length;
                                    count1 -= Difference;
                                    fs.Close();
                                    reader.Close();
                                    // The break sits inside this check, so a full existing file
                                    // sends the loop on to the next number without opening a
                                    // writer.
                                    if (count1 < MaxFileNum)
                                    {
                                        XMLOperating.UpdateFileNum(device, file1.ToString());
                                        // The key is added once with false so the lookup below
                                        // cannot fail, and marking it true before the message is
                                        // shown limits the notice to once per file.
                                        if (!dicVoltage.ContainsKey(device.HideIp + "-" + file1))
                                        {
                                            dicVoltage.Add(device.HideIp + "-" + file1, false);
                                        }
                                        if (!dicVoltage[device.HideIp + "-" + file1]) //发送一次（防止点击多次）
                                        {
                                            dicVoltage[device.HideIp + "-" + file1] = true;
                                            string fileoverflow = "";
                                            if (Properties.Settings.Default.Language)
                                            {
                                                if (device.DeviceName == null)
                                                {
                                                    fileoverflow = device.HideIp + ":Equipment log file has exceeded the maximum value you set will be saved to another file:" + device.HideIp + "_Voltage" + "-" + file1 + extension + ".\n";
                                                }
                                                else
                                                {
                                                    fileoverflow = device.DeviceName + "(" + device.HideIp + "):Equipment log file has exceeded the maximum value you set will be saved to another file:" + device.HideIp + "_Voltage" + "-" + file1 + extension + ".\n";
                                                }
                                            }
                                            else
                                            {
                                                if (device.DeviceName == null)
                                                {
                                                    fileoverflow = device.HideIp + ":日志记录文件行数达到设置的最大值，将会记录到:" + device.HideIp + "_Voltage" + "-" + file1 + extension + "文件中。\n";
                                                }
                                                else
                                                {
                                                    fileoverflow = device.DeviceName + "(" + device.HideIp + "):日志记录文件行数达到设置的最大值，将会记录到:" + device.HideIp + "_Voltage" + "-" + file1 + extension + "文件中。\n";
                                                }
                                            }
                                            mainForm.tbxmessage.Text = System.DateTime.Now.ToString() + "  " + fileoverflow;
                                        }
                                        // An empty existing file gets a new header block through
                                        // VoltageIsLoadWrite.
                                        if (count1 == 0)
                                        {
                                            device.VoltageIsLoadWrite = false;
                                        }
                                        fs = new FileStream(extfilepath, FileMode.Append, FileAccess.Write);
                                        file = new StreamWriter(fs, System.Text.Encoding.Default);
                                        break;
                                    }
                                }
                                catch (OutOfMemoryException ex) { GC.Collect(); }
                                catch (Exception ex) { }
                            }
                            else //创建文件
                            {
                                // The first missing number becomes the target; the append-mode
                                // open creates it, and the new file always gets a header.
                                XMLOperating.UpdateFileNum(device, file1.ToString());
                                if (fs != null) fs.Close();
                                if (reader != null) reader.Close();
                                if (file != null) file.Close();
                                fs = new FileStream(extfilepath, FileMode.Append, FileAccess.Write);
                                file = new StreamWriter(fs, System.Text.Encoding.Default);
                                device.VoltageIsLoadWrite = false;
                                if (!dicVoltage.ContainsKey(device.HideIp + "-" + file1))
                                {
                                    dicVoltage.Add(device.HideIp + "-" + file1, false);
                                }
                                if (!dicVoltage[device.HideIp + "-" + file1]) //发送一次（防止点击多次）
                                {
                                    dicVoltage[device.HideIp + "-" + file1] = true;
                                    string fileoverflow = "";
                                    if (Properties.Settings.Default.Language)
                                    {
                                        if (device.DeviceName == null)
                                        {
                                            fileoverflow = device.HideIp + ":" + " Equipment log file has exceeded the maximum value you set will be saved to another file:" + device.HideIp + "_Voltage" + "-" + file1 + extension + "。\n";
                                        }
                                        else
                                        {
                                            fileoverflow = device.DeviceName + "(" + device.HideIp + "):" + " Equipment log file has exceeded the maximum value you set will be saved to another file:" + device.HideIp + "_Voltage" + "-" + file1 + extension + "。\n";
                                        }
                                    }
                                    else
                                    {
                                        if (device.DeviceName == null)
                                        {
                                            fileoverflow = device.HideIp + ":日志记录文件行数达到设置的最大值，将会记录到:" + device.HideIp + "_Voltage" + "-" + file1 + extension + "文件中。\n";
                                        }
                                        else
                                        {
                                            fileoverflow = device.DeviceName + "(" + device.HideIp + "):日志记录文件行数达到设置的最大值，将会记录到:" + device.HideIp + "_Voltage" + "-" + file1 + extension + "文件中。\n";
                                        }
                                    }
                                    mainForm.tbxmessage.Text = System.DateTime.Now.ToString() + "  " + fileoverflow;
                                }
                                break;
                            }
                        }
                    }
                    else //没有超过
                    {
                        // Only opens the base file when no earlier branch has already left a
                        // stream or writer open.
                        if (fs == null && file == null)
                        {
                            fs = new FileStream(filepath, FileMode.Append, FileAccess.Write);
                            file = new StreamWriter(fs, System.Text.Encoding.Default);
                        }
                    }
                }
                else
                {
                    // With MaxFileNum zero there is no row counting; CreateNew is used only for an
                    // absent file.
                    if (File.Exists(filepath))
                    {
                        fs = new FileStream(filepath, FileMode.Append, FileAccess.Write);
                    }
                    else
                    {
                        fs = new FileStream(filepath, FileMode.CreateNew);
                    }
                    file = new StreamWriter(fs, System.Text.Encoding.Default);
                }

                // VoltageIsLoadWrite is tracked apart from Isloadwrite, so each log decides on its
                // own header blocks.
                if (!device.VoltageIsLoadWrite)
                {
                    try
                    {
                        file.WriteLine("");
                        file.WriteLine("");
                        file.WriteLine(System.DateTime.Now.ToString("yyyy-MM-dd"));

                        // The header is fixed: NO,DateTime, then Voltage1 to Voltage4 and
                        // CustomValue1 to CustomValue4, each followed by a comma, because both
                        // loops run i from 1 through 4.
                        string str = "NO,DateTime,";
                        for (int i = 1; i < 5; i++)
                        {
                            str += "Voltage" + i.ToString() + ",";
                        }
                        for (int i = 1; i < 5; i++)
                        {
                            str += "CustomValue" + i.ToString() + ",";
                        }
                        file.WriteLine(str);
                        device.VoltageIsLoadWrite = true;
                        string cvs = "";
                        if (Properties.Settings.Default.Language)
                        {
                            if (device.Filenum != "0")
                                cvs = System.DateTime.Now.ToString() + " " + device.HideIp + "：The data stored in the file " + device.HideIp + "_Voltage-" + device.Filenum + extension;
                            else
                                cvs = System.DateTime.Now.ToString() + " " + device.HideIp + "：The data stored in the file " + device.HideIp + "_Voltage" + extension;
                        }
                        else
                        {
                            if (device.Filenum != "0")
                                cvs = System.DateTime.Now.ToString() + " " + device.HideIp + "：数据保存在文件  " + device.HideIp + "_Voltage-" + device.Filenum + extension;
                            else
                                cvs = System.DateTime.Now.ToString() + " " + device.HideIp + "：数据保存在文件  " + device.HideIp + "_Voltage" + extension;
                        }
                        mainForm.tbxmessage.Text = cvs;
                    }
                    catch (Exception ex) { }
                }


                string strdata = "";
                if (text == null)
                {
                    file.Close();
                    fs.Close();
                    return;
                }


                try
                {
                    // A null value becomes an empty field, so the column count stays the same:
                    // values 1, null, 3 give 1,,3,
                    foreach (object item in text)
                    {
                        if (item != null)
                            strdata += item.ToString() + ",";
                        else
                            strdata += ",";
                    }
                }
                catch (Exception emm)
                {
                    // A formatting failure goes to the outer catch, so no row is written and the
                    // error notice is shown instead.
                    throw emm;
                }
                // The voltage log gets no alarm text and no encrypted copy.
                file.WriteLine(strdata);

                file.Flush();
                file.Close();
                fs.Close();
            }
            catch (Exception)
            {
                string fileerror = "";
                if (Properties.Settings.Default.Language)
                {
                    if (device.DeviceName == null)
                        fileerror = device.HideIp + "_Voltage" + extension + " An unexpected error occurred writing file,This file may be opened \n";
                    else
                        fileerror = device.DeviceName + "(" + device.HideIp + ")_Voltage" + extension + " An unexpected error occurred writing file,This file may be opened \n";
                }
                else
                {
                    if (device.DeviceName == null)
                        fileerror = device.HideIp + "_Voltage" + extension + " 写入文件发生意外的错误 \n";
                    else
                        fileerror = device.DeviceName + "(" + device.HideIp + ")_Voltage" + extension + " 写入文件发送意外的错误 \n";
                }
                mainForm.tbxmessage.Text = System.DateTime.Now.ToString() + "  " + fileerror;
            }
        }

        /// <summary>
        /// 写异常
        /// </summary>
        public static void writeAlarm(TcpTest.Model.DeviceModel device)
        {
            // The path is fixed under the user's Personal (documents) folder, separate from the
            // AlarmLog.txt that WriteTxt writes under the configured FilePath.
            string filename = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\ObtaFen\\1W340 V4.9.4\\Data\\AlarmLog.txt";
            string alarmstr = "";
            StreamWriter file = null;
            StreamReader reader = null;
            FileStream fs = null;
            // Nothing is written when the file is absent, because this method never creates it.
            if (File.Exists(filename))
            {
                file = new StreamWriter(filename, true, System.Text.Encoding.Default);
                // Each line holds the device Ip rather than HideIp, a timestamp in
                // yyyy-MM-dd-HH-mm-ss form, and the On marker, separated by colons.
                string alarmstr1 = device.Ip + ":" + System.DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + ":On:";
                file.WriteLine(alarmstr1);
                file.Flush();
                file.Close();
            }
        }


        /// <summary>
        /// 写异常(读写共用)
        /// </summary>
        public static void writeOff(string str)
        {
            // Uses the same fixed documents-folder path as writeAlarm.
            string filename = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\ObtaFen\\1W340 V4.9.4\\Data\\AlarmLog.txt";
            StreamWriter file = null;
            // The caller's text is written as one line, and only when the file already exists.
            if (File.Exists(filename))
            {

                file = new StreamWriter(filename, true, System.Text.Encoding.Default);
                file.WriteLine(str);
                file.Flush();
                file.Close();
            }
        }



    }
}
