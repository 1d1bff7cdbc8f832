using System;
using System.IO;
using System.Net;
using System.Reflection;

namespace _1W340
{
    public static class PubMethod
    {
        /// <summary>
        /// Asks the update service (Settings.UpdateUrl, which serves plain version text such as
        /// "4.9.5") whether a newer version than this assembly's exists. Any failure, including
        /// no answer within ten seconds or text that is not a version, counts as no update.
        /// </summary>
        public static bool HasUpdate()
        {
            try
            {
                WebRequest request = WebRequest.Create(Properties.Settings.Default.UpdateUrl);
                request.Timeout = 10000;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    Version served = new Version(reader.ReadToEnd().Trim());
                    return served > Assembly.GetExecutingAssembly().GetName().Version;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
