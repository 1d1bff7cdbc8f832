// Stand-in for the vendor's update service: 1W340's update check (PubMethod.HasUpdate) GETs
// Settings.UpdateUrl and reads a plain-text version such as "4.9.5". This serves that text
// for any GET on the prefix.
using System;
using System.Net;
using System.Text;
using System.Threading;

namespace StandInServers
{
    public class UpdateService
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly byte[] body;
        private Thread thread;

        /// <param name="prefix">For example "http://127.0.0.1:18086/".</param>
        /// <param name="version">The version text served, for example "4.9.5".</param>
        public UpdateService(string prefix, string version)
        {
            listener.Prefixes.Add(prefix);
            body = Encoding.ASCII.GetBytes(version);
        }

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
                    // Stop() closed the listener.
                    return;
                }
                try
                {
                    HttpListenerResponse response = context.Response;
                    if (context.Request.HttpMethod == "GET")
                    {
                        response.ContentType = "text/plain";
                        response.ContentLength64 = body.Length;
                        response.OutputStream.Write(body, 0, body.Length);
                    }
                    else
                    {
                        response.StatusCode = 405;
                    }
                    response.Close();
                }
                catch (Exception)
                {
                    // The client went away; serve the next request.
                }
            }
        }
    }
}
