/*
 * Sends strings to other windows with the Win32 WM_COPYDATA message through user32 SendMessage.
 * The three SendMsg overloads differ only in how the target is chosen and which dwData tag is
 * sent. The first takes the tag from the caller, and the other two send 100. The last overload
 * looks up the window by class and title with FindWindow. SetParent and ShowWindow are exposed for
 * other code to reparent and show windows.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Net.Sockets;

using MessageStruct;

namespace _1W340
{
    public class ProcessMessage
    {
        public const int WM_COPYDATA = 0x004A;

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(int hwnd, int Msg, int wPararm, ref MessageStruct.COPYDATASTRUCT data);//该API用来传送消息

        [DllImport("user32.dll", EntryPoint = "SetParent")]
        public static extern int SetParent(IntPtr hWndChild, IntPtr hWndNewParent);//该API用来设置父窗体

        [DllImport("user32.dll")]
        public static extern int ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        public static extern int FindWindow(string lpClassName, string lpWindowName);//该方法用来找到元素所对应的窗口句柄

        public static bool SendMsg(int hwd, string msg, int dwData)
        {
            bool status = false;
            try
            {
                byte[] sarr = System.Text.Encoding.Default.GetBytes(msg);//得到需要传递的字符串的所有字符对应的字节
                int len = sarr.Length;
                COPYDATASTRUCT cds;
                cds.dwData = (IntPtr)dwData;//表示传递的字符类型
                // cbData counts bytes in the system default encoding plus one for a terminator, so
                // "abc" gives 3 + 1 = 4. Multi-byte characters count by their encoded size, not by
                // string length.
                cds.cbData = len + 1;
                cds.lpData = msg;

                int ir = SendMessage(hwd, WM_COPYDATA, 0, ref cds);//传递消息
                // A true result only means SendMessage returned without throwing. Its result in ir
                // is not checked, so true says nothing about whether the receiver handled the
                // data.
                status = true;
            }
            catch (Exception ex)
            {
                status = false;
            }

            return status;
        }

        public static bool SendMsg( int hwd, string msg)
        {
            bool status = false;
            try
            {
                byte[] sarr = System.Text.Encoding.Default.GetBytes(msg);
                int len = sarr.Length+1;
                COPYDATASTRUCT cds;
                cds.dwData = (IntPtr)100;
                cds.cbData = len;//需要传递的数据的长度
                cds.lpData = msg;//需要传递的数据

                int ir = SendMessage(hwd, WM_COPYDATA, 0, ref cds);//传递消息
                status = true;
            }
            catch (Exception ex)
            {
                status = false;
            }

            return status;
        }

        public static bool SendMsg(string lpClassName,string lpWindowName, string msg)
        {
            bool status = false;
            try
            {
                int hwd = FindWindow(lpClassName, lpWindowName);//获得窗口句柄
                byte[] sarr = System.Text.Encoding.Default.GetBytes(msg);//需要传递的数据转化成字节
                int len = sarr.Length+ 1;//需要传递数据的长度
                COPYDATASTRUCT cds;
                cds.cbData = len;
                cds.dwData = (IntPtr)100;
                cds.lpData = msg;
                int ir = SendMessage(hwd, WM_COPYDATA, 0, ref cds);//传递消息
                status = true;
            }
            catch (Exception ex)
            {
                status = false;
            }

            return status;
        }  
    }
}
