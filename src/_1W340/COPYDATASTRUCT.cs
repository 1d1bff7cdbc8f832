using System;
using System.Runtime.InteropServices;

namespace MessageStruct
{
    /// <summary>
    /// The WM_COPYDATA payload exchanged with the messaging helper process. The text travels as an
    /// ANSI string: ProcessMessage counts cbData in Encoding.Default bytes plus the terminating zero.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct COPYDATASTRUCT
    {
        public IntPtr dwData;
        public int cbData;
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpData;
    }
}
