// Stands in for the game's web service (login.php, SaveLoad.php, SaveLoadRunData.php,
// SaveStatsData.php): an HTTP server on 127.0.0.1 that keeps everything in files under a data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GameServer
{
    public class Server
    {
        private readonly HttpListener listener;
        private readonly Thread thread;
        private readonly Store store;
        private readonly string baseUrl;
        private volatile bool stopping;

        private Server(string dataDir, HttpListener listener, int port)
        {
            this.listener = listener;
            store = new Store(dataDir);
            baseUrl = "http://127.0.0.1:" + port;
            thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Name = "GameServer";
            thread.Start();
        }

        public static Server Start(string dataDir, int port = 0)
        {
            Directory.CreateDirectory(dataDir);
            for (int attempt = 0; ; attempt++)
            {
                int chosen = port != 0 ? port : FreePort();
                HttpListener listener = new HttpListener();
                listener.Prefixes.Add("http://127.0.0.1:" + chosen + "/");
                try
                {
                    listener.Start();
                    return new Server(dataDir, listener, chosen);
                }
                catch (HttpListenerException)
                {
                    listener.Close();
                    if (port != 0 || attempt >= 10)
                    {
                        throw;
                    }
                }
            }
        }

        public string BaseUrl
        {
            get { return baseUrl; }
        }

        public void Stop()
        {
            stopping = true;
            try
            {
                listener.Stop();
                listener.Close();
            }
            catch (ObjectDisposedException)
            {
            }
            thread.Join(2000);
        }

        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private void Run()
        {
            while (!stopping)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    if (stopping)
                    {
                        return;
                    }
                    continue;
                }
                ThreadPool.QueueUserWorkItem(delegate { Handle(context); });
            }
        }

        private void Handle(HttpListenerContext context)
        {
            int status = 200;
            string reply;
            try
            {
                Dictionary<string, string> form = FormReader.Read(context.Request);
                string page = context.Request.Url.AbsolutePath;
                page = page.Substring(page.LastIndexOf('/') + 1).ToLowerInvariant();
                lock (store)
                {
                    switch (page)
                    {
                        case "login.php":
                            reply = store.Login(form);
                            break;
                        case "saveload.php":
                            reply = store.SaveLoad(form);
                            break;
                        case "saveloadrundata.php":
                            reply = store.SaveLoadRunData(form);
                            break;
                        case "savestatsdata.php":
                            reply = store.SaveStatsData(form);
                            break;
                        default:
                            status = 404;
                            reply = "not found";
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("[GameServer] " + ex);
                reply = "error";
            }

            try
            {
                byte[] body = Encoding.UTF8.GetBytes(reply);
                context.Response.StatusCode = status;
                context.Response.ContentType = "text/html; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.OutputStream.Close();
            }
            catch (Exception)
            {
                // The client went away.
            }
        }
    }
}
