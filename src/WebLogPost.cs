/*
 * Uploads log files from a folder to a web server as multipart form posts, one log per
 * UploadNextLog call. The constructor opens the upload history from the same folder and lists the
 * logs to send. The caller then calls UploadNextLog up to numLogs times, reading UploadStatus and
 * UploadFileName after each call, and ends with Close, which saves the history. A log whose hash
 * matches the one recorded at its last upload is skipped, and each successful upload records the
 * log's hash. UploadFile retries the send through PostFiles, which builds the multipart body by
 * hand and returns the raw reply.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Collections.Generic;

namespace FenviVan
{
    public class WebLogPost
    {
        /// <summary>
        /// Number of logs found by FindLogs. Once UploadNextLog has been called this many times,
        /// each further call fails.
        /// </summary>
        public int numLogs { get; internal set; }
        private List<string> listLogFileNames;
        private string logPath { get; set; }
        private string url { get; set; }
        private string webUser { get; set; }
        private string webPassword { get; set; }
        /// <summary>
        /// Saved only by Close, so uploads marked during this run are not kept on disk unless Close
        /// is called.
        /// </summary>
        private LogUploadList logUploadHistoryList;
        private string lastUploadStatus { get; set; }
        private string lastUploadFileName { get; set; }
        /// <summary>
        /// Position of the next log in listLogFileNames. It only ever moves forward.
        /// </summary>
        private int UploadLogIndex;

        public WebLogPost(string LogPath, string URL, string WebUser, string WebPassword)
        {
            logPath = String.Copy(LogPath);
            url = String.Copy(URL);
            webUser = String.Copy(WebUser);
            webPassword = String.Copy(WebPassword);
            UploadLogIndex = 0;
            lastUploadFileName = "";
            lastUploadStatus = "ERROR, no upload attempted";
            logUploadHistoryList = new LogUploadList();
            logUploadHistoryList.Open(logPath);
            // Directory.GetFiles throws for a folder that does not exist, so such a path makes
            // this constructor throw.
            numLogs = FindLogs();  // we need log filenames
        }

        private int FindLogs()
        {
            listLogFileNames = new List<string>();

            // Find the TSxxxxxx.csv files and put then in the list of logs to write
            string[] filePathsTS = Directory.GetFiles(logPath + Path.DirectorySeparatorChar, "TS*.csv", SearchOption.TopDirectoryOnly);
            // GetFiles returns logPath, a separator and the name, so a full length of
            // logPath.Length + 15 keeps only 14-character names, such as TS plus 8 characters plus
            // .csv. With logPath C:\Logs (7 characters), the full path must be exactly 22
            // characters.
            if (filePathsTS.Length != 0)
            {
                foreach (string fileNameTS in filePathsTS)
                    if (fileNameTS.Length == (logPath.Length + 15))
                        listLogFileNames.Add(fileNameTS);
            }

            // Find the M, P, S and D  spreadsheets and put then in the list of logs to write
            string[] formats = { "M*.xlsx", "P*.xlsx", "S*.csv", "D*.xlsx" };
            // Full-path allowances, matched to formats by index: 16 keeps 15-character .xlsx names
            // and 15 keeps 14-character S*.csv names. Logs are listed TS first, then M, P, S and
            // D, and they upload in that order.
            int[] lengths = { 16, 16, 15, 16 };
            for (int i = 0; i < formats.Length; i++)
            {
                string[] path_list = Directory.GetFiles(logPath + Path.DirectorySeparatorChar, formats[i], SearchOption.TopDirectoryOnly);
                if (path_list.Length != 0)
                {
                    foreach (string fileName in path_list)
                        if (fileName.Length == (logPath.Length + lengths[i]))
                            listLogFileNames.Add(fileName);
                }
            }
            return listLogFileNames.Count;  // we have list, it may not have anything in it but that's not our problem any more
        }

        internal void Close()
        {
            logUploadHistoryList.Close();
        }

        public bool UploadNextLog()
        {
            bool retVal = false;
           // update only if success
            lastUploadStatus = "ERROR, upload failed";
            lastUploadFileName = "";
            if ( UploadLogIndex == listLogFileNames.Count )
            {
                // ERROR
                lastUploadStatus = "ERROR, no logs left to upload";
                return false;
            }
            string fullPath = listLogFileNames[UploadLogIndex++];  // we know how many there are and do this for each one
            string fileName = Path.GetFileName(fullPath);
            lastUploadFileName = fileName;
            // The history is keyed by the bare file name, while the upload needs the full path.
            if (logUploadHistoryList.IsLogToBeUploaded(fileName))    // we know if this is true we should attempt an upload
            {
                retVal = UploadFile(fullPath);   // we know the full path from listLogFileNames,
                if( retVal == true )
                {
                    logUploadHistoryList.MarkLogUploaded(fileName);
                    lastUploadStatus = "uploaded OK"; 
                }
            }
            else
            {
                lastUploadStatus = "previously uploaded, skipped"; 
                // A skip counts as success, so the caller's failure count includes only uploads
                // that were tried and failed.
                retVal = true; // obviously, we never attempted upload but that's OK 
            }
            // all other status we should have updated above
            return retVal;
        }

        public string UploadStatus()
        {
            return lastUploadStatus;
        }
        internal string UploadFileName()
        {
            return lastUploadFileName;
        }

        private bool UploadFile(string fileName)
        {
            // At most two attempts. A reply without "Uploaded OK" waits one second before the next
            // try, while an exception retries at once.
            int tryCount = 2;
            bool uploadedOK = false;
            // No separator is added, so the script path lands under the base URL only if that URL
            // already ends in a slash.
            string uploadUrl = url + "uploadlogs.php";

            string MimeType = "text/html";
            if (fileName.EndsWith(".xlsx"))
                MimeType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
            else if (fileName.EndsWith(".csv"))
                MimeType = "text/csv";

            // With an empty user or password, or a missing file, nothing is sent and false is
            // returned, which UploadNextLog reports as "ERROR, upload failed".
            if (webUser != "" && webPassword != "" && File.Exists(fileName))
            {
                while (tryCount > 0 && uploadedOK == false)
                {
                    tryCount--;
                    try
                    {
                        // The file is reopened for each attempt, so every attempt sends it from
                        // the start. It is only read, and the logger may still hold it open.
                        using (FileStream fs = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        {
                            UploadFile[] uploadFiles = new[]
                            {
                                new UploadFile()
                                {
                                    Name = "fileToUpload",
                                    Filename = Path.GetFileName(fileName),
                                    ContentType = MimeType,
                                    Stream = fs
                                }
                            };

                            NameValueCollection nvc = new NameValueCollection() {
                            { "submit", "Upload Log" },
                            { "client", webUser },
                            { "pass", webPassword }
                            };

                            // The reply is decoded with the system default encoding and counts as
                            // success only if it contains "Uploaded OK".
                            string response_text = Encoding.Default.GetString(PostFiles(uploadUrl, uploadFiles, nvc));
                            
                            if ( response_text.Contains("Uploaded OK") )
                            {
                                uploadedOK = true;
                            }
                            else
                            {
                                System.Console.WriteLine("WebLogPost: PostFiles() Response:\r\n" + response_text + "\r\n");
                                System.Threading.Thread.Sleep(1000);
                            }
                        }
                    }
                    catch( Exception e)
                    {
                        // GetResponse throws for an HTTP error status, so error replies arrive
                        // here as well as network failures, and the loop goes on to its next
                        // attempt.
                        System.Console.WriteLine("ERROR WebLogPost: \r\n" + e.Message + "\r\n");
                    }
                }
            }
            return uploadedOK;
        }

        private byte[] PostFiles(string address, IEnumerable<UploadFile> files, NameValueCollection values)
        {
            WebRequest req = WebRequest.Create(address);
            // ServicePointManager is process-wide, so this callback applies to every HTTPS request
            // the process makes from now on.
            System.Net.ServicePointManager.ServerCertificateValidationCallback = new
                      System.Net.Security.RemoteCertificateValidationCallback(
                        AcceptValidCertificates);

            req.Method = "POST";
            req.ContentType = "text/html";

            // The boundary is a run of dashes plus the current time in ticks as hex. Each part
            // starts with it prefixed by two dashes, and the closing line also ends with two
            // dashes.
            string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x", NumberFormatInfo.InvariantInfo);
            req.ContentType = "multipart/form-data; boundary=" + boundary;
            boundary = "--" + boundary;

            using (Stream requestStream = req.GetRequestStream())
            {
                // Each field part is a boundary line, a Content-Disposition line naming the field,
                // a blank line, then the value in UTF-8.
                foreach (string key in values.Keys)
                {
                    byte[] buffer = Encoding.ASCII.GetBytes(boundary + Environment.NewLine);
                    requestStream.Write(buffer, 0, buffer.Length);
                    buffer = Encoding.ASCII.GetBytes(string.Format("Content-Disposition: form-data; name=\"{0}\"{1}{1}", key, Environment.NewLine));
                    requestStream.Write(buffer, 0, buffer.Length);
                    buffer = Encoding.UTF8.GetBytes(values[key] + Environment.NewLine);
                    requestStream.Write(buffer, 0, buffer.Length);
                }

                foreach (UploadFile file in files)
                {
                    byte[] buffer = Encoding.ASCII.GetBytes(boundary + Environment.NewLine);
                    requestStream.Write(buffer, 0, buffer.Length);
                    // The file part adds the file name and a Content-Type line, then copies the
                    // stream from its current position. UploadFile opens a new stream for each
                    // attempt, so every attempt sends the whole file.
                    buffer = Encoding.UTF8.GetBytes(string.Format("Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"{2}", file.Name, file.Filename, Environment.NewLine));
                    requestStream.Write(buffer, 0, buffer.Length);
                    buffer = Encoding.ASCII.GetBytes(string.Format("Content-Type: {0}{1}{1}", file.ContentType, Environment.NewLine));
                    requestStream.Write(buffer, 0, buffer.Length);
                    file.Stream.CopyTo(requestStream);
                    buffer = Encoding.ASCII.GetBytes(Environment.NewLine);
                    requestStream.Write(buffer, 0, buffer.Length);
                }

                byte[] boundaryBuffer = Encoding.ASCII.GetBytes(boundary + "--");
                requestStream.Write(boundaryBuffer, 0, boundaryBuffer.Length);
            }

            // The whole reply body is read into memory and returned as bytes for the caller to
            // decode.
            using (WebResponse response = req.GetResponse())
            using (Stream responseStream = response.GetResponseStream())
            using (MemoryStream stream = new MemoryStream())
            {
                responseStream.CopyTo(stream);
                return stream.ToArray();
            }
        }   // end PostFiles

        public bool AcceptValidCertificates(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certification,
            System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // Accepts a server certificate only when the certificate check reports no policy
            // errors.
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }

    }
}
