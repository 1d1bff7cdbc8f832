/*
 * Saves and reloads a two-column ListView as comma-separated lines in RecordCode\RecordCode.txt
 * under the application base directory; both directions use Encoding.Default, so text round-trips
 * in the same system code page.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace _1W340
{
    public class FileOperator
    {
        /// <summary>
        /// 获取文件路径
        /// </summary>
        public static string GetFilePath()
        {
            string filePath = AppDomain.CurrentDomain.BaseDirectory + "RecordCode\\RecordCode.txt";
            return filePath;
        }
        /// <summary>
        /// 将ListView控件的内容保存到文件中
        /// </summary>
        public static void WriteText(ListView lv)
        {
            try
            {
                string filePath = GetFilePath();
                // CreateDirectory does nothing when the folder exists, so the folder is there
                // before the writer opens the file.
                Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "RecordCode");
                // The writer truncates the file; any failure is swallowed, so nothing reports a lost
                // save.
                StreamWriter sw = new StreamWriter(filePath,false,Encoding.Default);

                //1.设置属性
                FileInfo fi2 = new FileInfo(filePath);
                // Hidden and ReadOnly are cleared while the other attribute bits are kept.
                fi2.Attributes = fi2.Attributes & ~FileAttributes.Hidden & ~FileAttributes.ReadOnly; //可更改文件权限                
                for (int i = 0; i < lv.Items.Count; i++)
                {
                    // Each item becomes "first subitem,second subitem"; an item with fewer than
                    // two subitems throws into the empty catch.
                    sw.WriteLine(lv.Items[i].SubItems[0].Text + "," + lv.Items[i].SubItems[1].Text);
                }
                sw.Flush();
                sw.Close();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 读取初始viewLsit
        /// </summary>
        /// <param name="lv"></param>
        public static void ReadText(ListView lv)
        {
            try
            {
                string filePath = GetFilePath();
                string theLine = null;
                // A missing file throws here, leaving the list unchanged.
                FileStream fs = new FileStream(filePath, FileMode.Open);
                StreamReader sr = new StreamReader(fs, Encoding.Default);                
                theLine = sr.ReadLine();
                // Reading stops at end of file or at the first empty line; a line without a comma
                // leaves str with one element, so str[1] throws and the items added before it stay
                // in the list.
                while (theLine != null&&theLine!="")
                {
                    // Only the first comma separates the code; the text keeps any comma it holds.
                    string[] str = theLine.Split(new[] { ',' }, 2);
                    ListViewItem item = new ListViewItem();
                    item.Text = str[0];
                    item.SubItems.Add(str[1]);
                    lv.Items.Add(item);
                    theLine = sr.ReadLine();
                }
                sr.Close();
                fs.Flush();
                fs.Close();
            }
            catch
            {
            }
        }
    }
}
