using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using System.Text.RegularExpressions;
using System.Net;
using System.Windows.Forms;

namespace _1W340
{
    public class InterData
    {
        public static bool SendInter(string strIP)
        {
            try
            {
                WebClient client = new WebClient();
                System.Collections.Specialized.NameValueCollection PostVars = new System.Collections.Specialized.NameValueCollection();
                PostVars.Add("IIP", DInter.Encrypt("www.obtafen.example"));
                PostVars.Add("IIC", DInter.Encrypt(strIP));
                PostVars.Add("IID", DInter.EncryptN(DateTime.Now.ToString()));
                PostVars.Add("IIA", DInter.EncryptN(DateTime.Now.ToString()));
                client.UploadValues("http://www.obtafen.example/ic.php", "POST", PostVars);
                return true;
            }
            catch
            { return false; }

        }
        public static string Getwww()
        {


            try
            {
                
                System.Net.WebRequest nwr = System.Net.WebRequest.Create("http://www.obtafen.example/ObtaFenIC.xml");
                nwr.Timeout = 4000;
                System.Net.WebResponse resp = nwr.GetResponse();
                Stream respStr = resp.GetResponseStream();
                XmlTextReader reader = new XmlTextReader(respStr);
                while (reader.Read())
                {
                    if (reader.Name == "ConnectionIC")
                    {
                        return DInter.Decrypt(reader.GetAttribute("IPC"));
                    }
                }
                reader.Close();
                respStr.Close();
                return "";
            }
            catch
            {
               
                return "";
            }
        }
        public static string SendInterData(string dir, Dictionary<string, string> diction)
        {
            try
            {
                WebClient client = new WebClient();
                System.Collections.Specialized.NameValueCollection PostVars = new System.Collections.Specialized.NameValueCollection();
                PostVars.Add("IIP", DInter.Encrypt("www.obtafen.example"));
                foreach (KeyValuePair<string, string> kv in diction)
                {
                    PostVars.Add(kv.Key, DInter.EncryptN(kv.Value));
                }
                byte[] responseArray = client.UploadValues(dir, "POST", PostVars);

                //寻找返回的数据集
                Match m = Regex.Match(Encoding.UTF8.GetString(responseArray), @"<span class=""PCres"">([^<]+)</span>");
                return m.Groups[1].Value;
            }
            catch
            {
                return null;
            }
        }
        public static string GetInterUser(string dir, string username)
        {
            try
            {
                using (var w = new WebClient())
                {
                    return w.DownloadString(dir + "/Handler2.ashx?PC=" + username + "&DT=" + DateTime.Now.ToString());                    
                }
            }
            catch
            {
                return "0x1";
            }
        }

        public static string Send(string dir,string username, string IP,string Pwd)
        {
            try
            {
                using (var w = new WebClient())
                {
                    return w.DownloadString(dir + "/wwwSendLogin.ashx?LoginDLM=" + DInter.EncryptN(username) + "&IIP=www.obtafen.example" + "&LoginMM=" + Uri.EscapeDataString(Pwd) + "&LoginISP=" + IP + "&DT=" + DateTime.Now.ToString());                    
                }
            }
            catch
            {
                return "0x1";
            }
        }

        public static string GET(string dir,string username,string Pwd)
        {
            try
            {
                using (var w = new WebClient())
                {
                    return w.DownloadString(dir + "/wwwLogin.ashx?LoginDLM=" + DInter.EncryptN(username) + "&IIP=www.obtafen.example" + "&LoginMM=" + Uri.EscapeDataString(Pwd) + "&LoginWWW=1" + "&DT=" + DateTime.Now.ToString());
                }
            }
            catch
            {
                return "0x1";
            }
        }

    }
}
