using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace _1W340
{
    /// <summary>
    /// This PC's IPv4 default gateway and subnet mask, as dotted text, taken from the first
    /// network interface that is up, not loopback, has an IPv4 address and has an IPv4 gateway
    /// (or, if none has a gateway, the first such interface). Empty text when there is none.
    /// </summary>
    public static class NetIp
    {
        public static string DefaultNetwork()
        {
            IPInterfaceProperties properties = DefaultInterface();
            if (properties != null)
            {
                foreach (GatewayIPAddressInformation gateway in properties.GatewayAddresses)
                {
                    if (gateway.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        return gateway.Address.ToString();
                    }
                }
            }
            return "";
        }

        public static string NetworkSubnet()
        {
            IPInterfaceProperties properties = DefaultInterface();
            if (properties != null)
            {
                foreach (UnicastIPAddressInformation address in properties.UnicastAddresses)
                {
                    if (address.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        return address.IPv4Mask.ToString();
                    }
                }
            }
            return "";
        }

        private static IPInterfaceProperties DefaultInterface()
        {
            IPInterfaceProperties first = null;
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (adapter.OperationalStatus != OperationalStatus.Up || adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                {
                    continue;
                }
                IPInterfaceProperties properties = adapter.GetIPProperties();
                bool hasIPv4 = false;
                foreach (UnicastIPAddressInformation address in properties.UnicastAddresses)
                {
                    hasIPv4 |= address.Address.AddressFamily == AddressFamily.InterNetwork;
                }
                if (!hasIPv4)
                {
                    continue;
                }
                foreach (GatewayIPAddressInformation gateway in properties.GatewayAddresses)
                {
                    if (gateway.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        return properties;
                    }
                }
                if (first == null)
                {
                    first = properties;
                }
            }
            return first;
        }
    }
}
