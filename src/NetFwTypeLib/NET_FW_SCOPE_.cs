/*
 * Address scope choices for an open port, read and set through INetFwOpenPort.Scope.
 */
namespace NetFwTypeLib
{
    public enum NET_FW_SCOPE_
    {
        NET_FW_SCOPE_ALL = 0,
        NET_FW_SCOPE_LOCAL_SUBNET = 1,
        NET_FW_SCOPE_CUSTOM = 2,
        /// <summary>
        /// MAX equals the count of the three values above it.
        /// </summary>
        NET_FW_SCOPE_MAX = 3
    }
}
