// Stand-in for the outside SMTP server that receives the alarm e-mail sent by TEMPerV21.Email
// (System.Net.Mail.SmtpClient). It speaks only the plain SMTP dialogue the client needs, accepts
// every sender, recipient and login, and keeps the raw DATA of each mail. It delivers nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StandInServers
{
    public class SmtpSink
    {
        private readonly string ip;
        private readonly int port;
        private TcpListener listener;
        private readonly List<string> messages = new List<string>();
        private readonly List<TcpClient> clients = new List<TcpClient>();

        public SmtpSink(string ip, int port)
        {
            this.ip = ip;
            this.port = port;
        }

        /// <summary>
        /// Raw DATA (headers and body, dot-stuffing removed) of each mail received, oldest first.
        /// Returns a copy, so it can be read while mails arrive.
        /// </summary>
        public List<string> Messages
        {
            get { lock (messages) { return new List<string>(messages); } }
        }

        /// <summary>
        /// If set, each received mail is also saved there as a .eml file.
        /// </summary>
        public string Folder { get; set; }

        public void Start()
        {
            listener = new TcpListener(IPAddress.Parse(ip), port);
            listener.Start();
            Thread thread = new Thread(AcceptLoop);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            listener.Stop();
            lock (clients)
            {
                foreach (TcpClient client in clients)
                {
                    client.Close();
                }
                clients.Clear();
            }
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    lock (clients) { clients.Add(client); }
                    Thread thread = new Thread(Session);
                    thread.IsBackground = true;
                    thread.Start(client);
                }
            }
            catch (SocketException)
            {
                // listener stopped
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Session(object state)
        {
            TcpClient client = (TcpClient)state;
            try
            {
                NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream, new UTF8Encoding(false));
                StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false));
                writer.NewLine = "\r\n";
                writer.AutoFlush = true;
                writer.WriteLine("220 localhost SMTP stand-in ready");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string verb = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
                    switch (verb)
                    {
                        case "EHLO":
                            writer.WriteLine("250-localhost");
                            writer.WriteLine("250 AUTH LOGIN PLAIN");
                            break;
                        case "HELO":
                            writer.WriteLine("250 localhost");
                            break;
                        case "AUTH":
                            if (line.ToUpperInvariant().StartsWith("AUTH LOGIN"))
                            {
                                // username (unless given on the AUTH line), then password
                                if (line.Trim().Length <= "AUTH LOGIN".Length)
                                {
                                    writer.WriteLine("334 VXNlcm5hbWU6");
                                    reader.ReadLine();
                                }
                                writer.WriteLine("334 UGFzc3dvcmQ6");
                                reader.ReadLine();
                            }
                            else if (line.Trim().IndexOf(' ', 5) < 0)
                            {
                                // AUTH PLAIN without the initial response
                                writer.WriteLine("334 ");
                                reader.ReadLine();
                            }
                            writer.WriteLine("235 Authentication successful");
                            break;
                        case "MAIL":
                        case "RCPT":
                        case "RSET":
                        case "NOOP":
                            writer.WriteLine("250 OK");
                            break;
                        case "DATA":
                            writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                            StringBuilder data = new StringBuilder();
                            while ((line = reader.ReadLine()) != null && line != ".")
                            {
                                if (line.StartsWith(".")) line = line.Substring(1);
                                data.Append(line).Append("\r\n");
                            }
                            Store(data.ToString());
                            writer.WriteLine("250 OK queued");
                            break;
                        case "QUIT":
                            writer.WriteLine("221 Bye");
                            return;
                        default:
                            writer.WriteLine("502 Command not implemented");
                            break;
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            finally
            {
                lock (clients) { clients.Remove(client); }
                client.Close();
            }
        }

        private void Store(string data)
        {
            int number;
            lock (messages)
            {
                messages.Add(data);
                number = messages.Count;
            }
            if (!string.IsNullOrEmpty(Folder))
            {
                Directory.CreateDirectory(Folder);
                File.WriteAllText(Path.Combine(Folder, DateTime.Now.ToString("yyyyMMdd-HHmmss") + "-" + number + ".eml"), data);
            }
        }
    }
}
