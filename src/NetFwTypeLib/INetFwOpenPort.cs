/*
 * Describes one globally opened port for COM interop: its name, IP protocol, port number, address
 * scope and an enabled flag.
 */
namespace NetFwTypeLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("E0483BA0-47FF-4D9C-A6D6-7741D0B195F7")]
    public interface INetFwOpenPort
    {
        [DispId(1)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1)] get; [DispId(1)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        NET_FW_IP_PROTOCOL_ Protocol { [DispId(3)] get; [DispId(3)] [param: In] set; }

        /// <summary>
        /// INetFwOpenPorts.Remove takes this port number together with Protocol.
        /// </summary>
        int Port { [DispId(4)] get; [DispId(4)] [param: In] set; }

        NET_FW_SCOPE_ Scope { [DispId(5)] get; [DispId(5)] [param: In] set; }

        bool Enabled { [DispId(7)] get; [DispId(7)] [param: In] set; }
    }
}
