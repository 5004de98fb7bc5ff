// Stand-in for the web log server the program uploads logs to (the server can't be had here).
// POST /uploadlogs.php takes the multipart fields submit, client, pass and fileToUpload, stores
// the file in the folder and answers "Uploaded OK" when client and pass match the arguments,
// otherwise an error text. Each upload is printed on a line. Runs until Enter or end of input.
// Usage: LogServer.exe address port folder client pass
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace LogServer
{
    public static class LogServer
    {
        // One char per byte, so a file's bytes pass through the text unchanged.
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        public static void Main(string[] args)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://" + args[0] + ":" + args[1] + "/");
            listener.Start();
            listener.BeginGetContext(Upload, new object[] { listener, args });
            Console.WriteLine("LogServer at " + args[0] + ":" + args[1] + " storing in " + args[2]);
            Console.ReadLine();
        }

        private static void Upload(IAsyncResult result)
        {
            var state = (object[])result.AsyncState;
            var listener = (HttpListener)state[0];
            var args = (string[])state[1];
            var context = listener.EndGetContext(result);
            listener.BeginGetContext(Upload, state);
            string answer = "ERROR: not found";
            context.Response.StatusCode = 404;
            if (context.Request.HttpMethod == "POST" && context.Request.Url.AbsolutePath == "/uploadlogs.php")
            {
                context.Response.StatusCode = 200;
                var fields = Fields(context.Request);
                if (!fields.ContainsKey("submit") || !fields.ContainsKey("fileToUpload") || !fields.ContainsKey("filename"))
                    answer = "ERROR: no file uploaded";
                else if (!fields.ContainsKey("client") || !fields.ContainsKey("pass") || fields["client"] != args[3] || fields["pass"] != args[4])
                    answer = "ERROR: wrong client or password";
                else
                {
                    try
                    {
                        File.WriteAllBytes(Path.Combine(args[2], fields["filename"]), Latin1.GetBytes(fields["fileToUpload"]));
                        answer = "Uploaded OK: " + fields["filename"];
                    }
                    catch (Exception e)
                    {
                        answer = "ERROR: file not stored, " + e.Message;
                    }
                }
            }
            byte[] body = Encoding.ASCII.GetBytes(answer);
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
            Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + answer);
        }

        /// <summary>
        /// The multipart/form-data fields by name; a file part also gives "filename". Part lines
        /// may end in "\r\n" or "\n".
        /// </summary>
        private static Dictionary<string, string> Fields(HttpListenerRequest request)
        {
            var fields = new Dictionary<string, string>();
            string type = request.ContentType ?? "";
            int b = type.IndexOf("boundary=");
            if (b < 0)
                return fields;
            string body = new StreamReader(request.InputStream, Latin1).ReadToEnd();
            foreach (string part in body.Split(new[] { "--" + type.Substring(b + 9) }, StringSplitOptions.None))
            {
                int crlf = part.IndexOf("\r\n\r\n"), lf = part.IndexOf("\n\n");
                int end = crlf >= 0 && (lf < 0 || crlf < lf) ? crlf + 4 : lf + 2;
                string head = part.Substring(0, Math.Max(end, 1) - 1);
                int n = head.IndexOf(" name=\"");
                if (end < 2 || n < 0)
                    continue;
                string value = part.Substring(end);
                value = value.EndsWith("\r\n") ? value.Substring(0, value.Length - 2) : value.EndsWith("\n") ? value.Substring(0, value.Length - 1) : value;
                fields[head.Substring(n + 7, head.IndexOf('"', n + 7) - n - 7)] = value;
                int f = head.IndexOf("filename=\"");
                if (f >= 0)
                    fields["filename"] = Path.GetFileName(head.Substring(f + 10, head.IndexOf('"', f + 10) - f - 10));
            }
            return fields;
        }
    }
}
