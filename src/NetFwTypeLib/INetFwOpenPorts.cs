/*
 * Imports the COM collection of globally open ports from INetFwProfile.GloballyOpenPorts; it adds
 * port objects, removes entries by port and protocol, and enumerates them.
 */
namespace NetFwTypeLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("C0E9D7FA-E07E-430A-B19A-090CE82D92E2")]
    public interface INetFwOpenPorts : IEnumerable
    {
        [DispId(2)]
        void Add([MarshalAs(UnmanagedType.Interface), In] INetFwOpenPort Port);
        /// <summary>
        /// The pair is passed as plain values, so the caller needs no INetFwOpenPort object to
        /// remove an entry.
        /// </summary>
        [DispId(3)]
        void Remove([In] int portNumber, [In] NET_FW_IP_PROTOCOL_ ipProtocol);
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
}
