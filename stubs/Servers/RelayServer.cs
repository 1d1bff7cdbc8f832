// Stands in for the vendor's relay ("cloud") server on TCP 16000, which 1W340 devices configured with
// "set host ipaddress:" and "set user name:" dial into, and which the program logs in to in order to
// reach them: it runs the login handshake of the program's ConnectServer, binds one of the account's
// devices to each connection, then carries the device protocol between the program and that device
// (a DeviceSimulator, through its Answer), and answers nothing to the heartbeat BB 99 05.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StandInServers
{
    public class RelayServer
    {
        private readonly string ip;
        private readonly int port;
        private readonly IDictionary<string, string> accounts;
        private readonly List<DeviceSimulator> devices;
        private readonly Dictionary<string, int> next = new Dictionary<string, int>();
        private readonly List<Socket> connections = new List<Socket>();
        private TcpListener listener;

        /// <param name="accounts">User name to password (may be shared with LoginService).</param>
        /// <param name="devices">
        /// The devices that dial in: one belongs to an account when its user name is that account and its
        /// host address is this relay's address (what the program's "configure devices" job sets).
        /// </param>
        public RelayServer(string ip, int port, IDictionary<string, string> accounts, IEnumerable<DeviceSimulator> devices)
        {
            this.ip = ip;
            this.port = port;
            this.accounts = accounts;
            this.devices = devices.ToList();
        }

        /// <summary>Heartbeats received.</summary>
        public int Heartbeats { get; private set; }

        public void Start()
        {
            listener = new TcpListener(IPAddress.Parse(ip), port);
            listener.Start();
            Thread t = new Thread(Accept);
            t.IsBackground = true;
            t.Start();
        }

        public void Stop()
        {
            listener.Stop();
            lock (connections)
            {
                foreach (Socket s in connections) try { s.Close(); } catch (Exception) { }
                connections.Clear();
            }
        }

        private void Accept()
        {
            while (true)
            {
                Socket s;
                try
                {
                    s = listener.AcceptSocket();
                }
                catch (Exception)
                {
                    return;
                }
                lock (connections) connections.Add(s);
                s.NoDelay = true;
                Thread t = new Thread(() => Serve(s));
                t.IsBackground = true;
                t.Start();
            }
        }

        private void Serve(Socket s)
        {
            byte[] buffer = new byte[8192];
            try
            {
                s.Send(Encoding.ASCII.GetBytes("call obtafen!"));
                int n = s.Receive(buffer);
                if (n != 1 || buffer[0] != 0x65) return; // 'e', ProtocolFlags.Login
                s.Send(Encoding.ASCII.GetBytes("display configs!"));
                n = s.Receive(buffer);
                Dictionary<string, string> login = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (string line in Encoding.UTF8.GetString(buffer, 0, n).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int colon = line.IndexOf(':');
                    if (colon > 0) login[line.Substring(0, colon).Trim()] = line.Substring(colon + 1);
                }
                string user, password, known;
                login.TryGetValue("user name", out user);
                login.TryGetValue("user password", out password);
                DeviceSimulator device = null;
                string code;
                lock (accounts)
                {
                    if (user == null || !accounts.TryGetValue(user, out known)) code = "11";
                    else if (known != password) code = "13";
                    else
                    {
                        code = "1";
                        // The first connection of a login round says "ResetLogin"; each connection binds the next device.
                        int index;
                        if (login.ContainsKey("ResetLogin") || !next.TryGetValue(user, out index)) index = 0;
                        List<DeviceSimulator> bound = devices.Where(d => d.UserName == user && d.HostAddress == ip).ToList();
                        if (index < bound.Count) device = bound[index];
                        next[user] = index + 1;
                    }
                }
                string reply = "user name:" + user + "\r\nCode:" + code + "\r\n";
                if (device != null) reply += "device ipaddress:" + device.Ip + "\r\n";
                s.Send(Encoding.UTF8.GetBytes(reply));
                if (device == null) return;
                while ((n = s.Receive(buffer)) > 0)
                {
                    int start = 0;
                    while (n - start >= 3 && buffer[start] == 0xBB && buffer[start + 1] == 0x99 && buffer[start + 2] == 0x05)
                    {
                        start += 3;
                        Heartbeats++;
                    }
                    if (start == n) continue;
                    byte[] command = new byte[n - start];
                    Array.Copy(buffer, start, command, 0, command.Length);
                    byte[] answer = device.Answer(command);
                    if (answer != null) s.Send(answer);
                }
            }
            catch (Exception)
            {
                // The program closed the connection, or Stop() did.
            }
            finally
            {
                lock (connections) connections.Remove(s);
                try { s.Close(); } catch (Exception) { }
            }
        }
    }
}
