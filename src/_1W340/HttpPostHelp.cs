using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace _1W340
{
    public static class HttpPostHelp
    {
        /// <summary>
        /// Posts the fields as application/x-www-form-urlencoded (UTF-8) and returns the reply
        /// body. An ASMX reply such as &lt;string xmlns="..."&gt;1&lt;/string&gt; gives just its
        /// text, "1". Returns null when the request fails or times out (10 seconds).
        /// </summary>
        public static string PostSend(string url, Dictionary<string, string> data)
        {
            StringBuilder form = new StringBuilder();
            foreach (KeyValuePair<string, string> field in data)
            {
                if (form.Length > 0)
                {
                    form.Append('&');
                }
                form.Append(Uri.EscapeDataString(field.Key)).Append('=').Append(Uri.EscapeDataString(field.Value));
            }
            byte[] body = Encoding.UTF8.GetBytes(form.ToString());
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.Timeout = 10000;
                request.ReadWriteTimeout = 10000;
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    string text = reader.ReadToEnd();
                    Match m = Regex.Match(text, @"<string\b[^>]*>([^<]*)</string>");
                    return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : text;
                }
            }
            catch (WebException)
            {
                return null;
            }
            catch (IOException)
            {
                return null;
            }
        }
    }
}
