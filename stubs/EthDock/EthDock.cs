// Stand-in for one Ethernet dock (the device can't be had here). Its USB stick, the dock's a:
// drive, is a local folder: the web server on <address>:80 lists, sends, writes and deletes the
// folder's files, keeps the dock time and answers the reboot request; <address>:8880 gives the
// description and the discovery port answers SSDP searches. A missing folder is a dock without a
// stick: every page is a 404. Each request is printed on a line. Runs until Enter or end of input.
// Usage: EthDock.exe address folder serial rev model location discoveryPort
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;

namespace EthDock
{
    public static class EthDock
    {
        private static string address, folder, serial, rev, model, location;
        private static DateTime? dockTime;
        private static DateTime dockTimeSetAt;

        public static void Main(string[] args)
        {
            address = args[0];
            folder = Path.GetFullPath(args[1]);
            serial = args[2];
            rev = args[3];
            model = args[4];
            location = args[5];
            Serve(80, FileRequest);
            Serve(8880, DescriptionRequest);
            var ssdp = new UdpClient();
            ssdp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            ssdp.Client.Bind(new IPEndPoint(IPAddress.Any, int.Parse(args[6])));
            ssdp.JoinMulticastGroup(IPAddress.Parse("239.255.255.250"), IPAddress.Parse(address));
            new Thread(() => AnswerSearches(ssdp)) { IsBackground = true }.Start();
            Console.WriteLine("EthDock " + serial + " at " + address + " serving " + folder);
            Console.ReadLine();
        }

        private static void Serve(int port, Action<HttpListenerContext> handler)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://" + address + ":" + port + "/");
            listener.Start();
            var thread = new Thread(() =>
            {
                while (true)
                {
                    var context = listener.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Answer(context, handler));
                }
            }) { IsBackground = true };
            thread.Start();
        }

        private static void Answer(HttpListenerContext context, Action<HttpListenerContext> handler)
        {
            try
            {
                handler(context);
            }
            catch (Exception e)
            {
                // A client that has gone away leaves nothing to answer.
                try
                {
                    Reply(context, 500, Encoding.ASCII.GetBytes("500 " + e.Message));
                }
                catch (Exception)
                {
                }
            }
            Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " " + context.Response.StatusCode);
        }

        private static void Reply(HttpListenerContext context, int status, byte[] body, bool sendLength = true)
        {
            context.Response.StatusCode = status;
            if (sendLength)
                context.Response.ContentLength64 = body.Length;
            if (context.Request.HttpMethod != "HEAD")
                context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private static void Reply(HttpListenerContext context, string text)
        {
            Reply(context, 200, Encoding.ASCII.GetBytes(text));
        }

        /// <summary>
        /// The dock's web root is the stick: URL /x is a:/x, a folder URL ends with '/'.
        /// </summary>
        private static void FileRequest(HttpListenerContext context)
        {
            string url = Uri.UnescapeDataString(context.Request.Url.AbsolutePath);
            string path = Path.Combine(folder, url.TrimStart('/'));
            string method = context.Request.HttpMethod;
            if (!Directory.Exists(folder))
                Reply(context, 404, Encoding.ASCII.GetBytes("<html><body>404 Not Found</body></html>"));
            else if (url == "/")
                Reply(context, "<html><head><title>" + model + "</title></head><body><p><b>" + model + "</b> S/N:" + serial
                    + ", Rev:" + rev + ", IP:" + address + ", Location:" + location + ", Time:" + DockTime() + ", USB: present</p></body></html>");
            else if (url == "/www/time.htm")
            {
                dockTime = new DateTime(1970, 1, 1).AddSeconds(long.Parse(context.Request.QueryString["epoch"]));
                dockTimeSetAt = DateTime.UtcNow;
                Reply(context, "<html><body>Dock Time is set: " + DockTime() + "</body></html>");
            }
            else if (url == "/www/reboot.txt")
                Reply(context, "Rebooting");
            else if (method == "PUT")
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (var file = File.Create(path))
                    context.Request.InputStream.CopyTo(file);
                Reply(context, "200 OK");
            }
            else if (method == "DELETE" && File.Exists(path))
            {
                File.Delete(path);
                Reply(context, "200 OK");
            }
            else if (method == "DELETE" && url.EndsWith("/") && Directory.Exists(path))
            {
                Directory.Delete(path, true);
                Reply(context, "200 OK");
            }
            else if (url.EndsWith("/") && Directory.Exists(path))
                Reply(context, 200, Encoding.ASCII.GetBytes(Listing(url, path)), false);
            else if (File.Exists(path) && !url.EndsWith("/"))
                Reply(context, 200, File.ReadAllBytes(path));
            else
                Reply(context, 404, Encoding.ASCII.GetBytes("<html><body>404 Not Found</body></html>"));
        }

        private static string DockTime()
        {
            if (dockTime == null)
                return "not set";
            return dockTime.Value.Add(DateTime.UtcNow - dockTimeSetAt).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Parent row first, then sub-folders (ending in '/') and files, hrefs absolute. The dock's
        /// user id column carries the file's time, as does the date column.
        /// </summary>
        private static string Listing(string url, string path)
        {
            var page = new StringBuilder("<html><head><title>Index of " + url + "</title></head><body>\r\n<table id=\"Index\">\r\n");
            page.Append("<tr><th>Name</th><th>User ID</th><th>Date</th><th>Size</th></tr>\r\n");
            page.Append(Row(url + "../", "..", "", "", "-"));
            foreach (var dir in new DirectoryInfo(path).GetDirectories())
                page.Append(Row(url + dir.Name + "/", dir.Name + "/", "", Time(dir), "-"));
            foreach (var file in new DirectoryInfo(path).GetFiles())
                page.Append(Row(url + file.Name, file.Name, Time(file), Time(file), file.Length.ToString()));
            // A listing comes without a length and ends at its closing tag.
            return page.Append("</table>\r\n</body></html>").ToString();
        }

        private static string Row(string href, string name, string userId, string date, string size)
        {
            return "<tr><td><a href=\"" + href + "\">" + name + "</a></td><td>" + userId + "</td><td align=\"right\">"
                + date + "</td><td align=\"right\">" + size + "</td></tr>\r\n";
        }

        private static string Time(FileSystemInfo info)
        {
            return info.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        private static void DescriptionRequest(HttpListenerContext context)
        {
            if (context.Request.Url.AbsolutePath != "/description.xml")
            {
                Reply(context, 404, Encoding.ASCII.GetBytes("404 Not Found"));
                return;
            }
            Reply(context, "<?xml version=\"1.0\"?>\r\n<root xmlns=\"urn:schemas-upnp-org:device-1-0\"><device>"
                + "<deviceType>urn:schemas-upnp-org:device:Basic:1</deviceType><friendlyName>" + SecurityElement.Escape(model + " " + serial)
                + "</friendlyName><modelName>" + SecurityElement.Escape(model) + "</modelName><serialNumber>" + SecurityElement.Escape(serial)
                + "</serialNumber><dockLocation>" + SecurityElement.Escape(location) + "</dockLocation></device></root>\r\n");
        }

        /// <summary>
        /// Answers each M-SEARCH for the root device, unicast to its sender.
        /// </summary>
        private static void AnswerSearches(UdpClient udp)
        {
            byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nCACHE-CONTROL: max-age=1800\r\nEXT:\r\n"
                + "LOCATION: http://" + address + ":8880/description.xml\r\nSERVER: DALRERIXDockSN/" + serial + " UPnP/1.0\r\n"
                + "ST: upnp:rootdevice\r\nUSN: uuid:54f4b42d-9adc-38e3-0000-" + serial + "::upnp:rootdevice\r\n\r\n");
            while (true)
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                string search = Encoding.ASCII.GetString(udp.Receive(ref from));
                if (search.StartsWith("M-SEARCH") && search.Contains("ssdp:discover") && search.Contains("upnp:rootdevice"))
                {
                    udp.Send(reply, reply.Length, from);
                    Console.WriteLine("M-SEARCH from " + from);
                }
            }
        }
    }
}
