// Stands in for the vendor's web login service (ASMX, .../WebRemoteAsmx/u/ServiceUserLogin.asmx):
// "Login" and "Register" take the 1W340 program's form POST, whose fields are encrypted with the
// program's DESEncrypt scheme, check or add the account in this service's own account list, and
// answer the program's result codes (ProtocolLoginKey, ProtocolRegisteredKey) as an ASMX <string>.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace StandInServers
{
    public class LoginService
    {
        // The key of the program's DESEncrypt (src/_1W340/DESEncrypt.cs): DES-CBC, key = IV, hex text.
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("W340dEsK");
        private readonly HttpListener listener = new HttpListener();
        private readonly IDictionary<string, string> accounts;
        private Thread thread;

        /// <param name="prefix">For example "http://127.0.0.1:18080/".</param>
        /// <param name="accounts">User name to password; Register adds to it (shared with RelayServer).</param>
        public LoginService(string prefix, IDictionary<string, string> accounts)
        {
            listener.Prefixes.Add(prefix);
            this.accounts = accounts;
        }

        /// <summary>Number of requests received.</summary>
        public int Requests { get; private set; }

        public void Start()
        {
            listener.Start();
            thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            listener.Close();
            thread.Join();
        }

        private void Run()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return; // Stop() closed the listener
                }
                try
                {
                    Requests++;
                    string path = context.Request.Url.AbsolutePath;
                    string code;
                    using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        Dictionary<string, string> form = ParseForm(reader.ReadToEnd());
                        if (path.EndsWith("/Login", StringComparison.OrdinalIgnoreCase)) code = Login(form);
                        else if (path.EndsWith("/Register", StringComparison.OrdinalIgnoreCase)) code = Register(form);
                        else code = null;
                    }
                    HttpListenerResponse response = context.Response;
                    if (code == null)
                    {
                        response.StatusCode = 404;
                    }
                    else
                    {
                        byte[] body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<string xmlns=\"http://tempuri.org/\">" + code + "</string>");
                        response.ContentType = "text/xml; charset=utf-8";
                        response.ContentLength64 = body.Length;
                        response.OutputStream.Write(body, 0, body.Length);
                    }
                    response.Close();
                }
                catch (Exception)
                {
                    // The client went away; serve the next request.
                }
            }
        }

        /// <summary>1 success, 11 no such user, 13 wrong password, -1 fields missing or not decryptable.</summary>
        private string Login(Dictionary<string, string> form)
        {
            string user = Field(form, "UserEmail"), password = Field(form, "UserPwd");
            if (user == null || password == null || Field(form, "ServiceUserLogin") == null) return "-1";
            lock (accounts)
            {
                string known;
                if (!accounts.TryGetValue(user, out known)) return "11";
                return known == password ? "1" : "13";
            }
        }

        /// <summary>1 added, 11 the name exists, -1 fields missing or not decryptable.</summary>
        private string Register(Dictionary<string, string> form)
        {
            string user = Field(form, "UserEmail"), password = Field(form, "UserPwd");
            if (user == null || password == null || Field(form, "Email") == null) return "-1";
            lock (accounts)
            {
                if (accounts.ContainsKey(user)) return "11";
                accounts.Add(user, password);
                return "1";
            }
        }

        /// <summary>The decrypted field, or null when it is missing or not the program's DES text.</summary>
        private static string Field(Dictionary<string, string> form, string name)
        {
            string text;
            if (!form.TryGetValue(name, out text)) return null;
            try
            {
                byte[] input = new byte[text.Length / 2];
                for (int i = 0; i < input.Length; i++) input[i] = Convert.ToByte(text.Substring(i * 2, 2), 16);
                using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
                using (ICryptoTransform decryptor = des.CreateDecryptor(Key, Key))
                {
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(input, 0, input.Length));
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static Dictionary<string, string> ParseForm(string body)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            foreach (string pair in body.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq < 0) continue;
                form[Decode(pair.Substring(0, eq))] = Decode(pair.Substring(eq + 1));
            }
            return form;
        }

        private static string Decode(string s)
        {
            return Uri.UnescapeDataString(s.Replace('+', ' '));
        }

        /// <summary>Reads "user password" lines ('#' starts a comment).</summary>
        public static Dictionary<string, string> LoadAccounts(string path)
        {
            Dictionary<string, string> accounts = new Dictionary<string, string>();
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Split('#')[0].Trim();
                if (line == "") continue;
                string[] parts = line.Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                accounts[parts[0]] = parts.Length > 1 ? parts[1].Trim() : "";
            }
            return accounts;
        }
    }
}
