/*
 * Describes one program entry in the Windows Firewall authorized-application list for COM interop:
 * its display name, its executable path and whether the exception is active.
 */
namespace NetFwTypeLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("B5E64FFA-C2C5-444E-A301-FB5E00018050")]
    public interface INetFwAuthorizedApplication
    {
        [DispId(1)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1)] get; [DispId(1)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(2)]
        string ProcessImageFileName { [return: MarshalAs(UnmanagedType.BStr)] [DispId(2)] get; [DispId(2)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        bool Enabled { [DispId(6)] get; [DispId(6)] [param: In] set; }
    }
}
