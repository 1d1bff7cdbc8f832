/*
 * Imports the policy COM interface; its single property yields the profile currently in effect.
 */
namespace NetFwTypeLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("D46D2478-9AC9-4008-9DC7-5563CE5536CC")]
    public interface INetFwPolicy
    {
        INetFwProfile CurrentProfile { [DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
