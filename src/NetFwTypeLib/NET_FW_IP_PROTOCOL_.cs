/*
 * IP protocol selectors; TCP 6 and UDP 17 are the IANA protocol numbers.
 */
namespace NetFwTypeLib
{
    public enum NET_FW_IP_PROTOCOL_
    {
        /// <summary>
        /// 256 lies outside the 0–255 range of protocol numbers.
        /// </summary>
        NET_FW_IP_PROTOCOL_ANY = 0x100,
        NET_FW_IP_PROTOCOL_TCP = 6,
        NET_FW_IP_PROTOCOL_UDP = 0x11
    }
}
