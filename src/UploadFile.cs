/*
 * One file part of a multipart form post: field name, file name, content type (octet-stream unless
 * set) and data stream.
 */
using System.IO;

namespace FenviVan
{
    public class UploadFile
    {
        public UploadFile()
        {
            ContentType = "application/octet-stream";
        }

        public string Name { get; set; }
        public string Filename { get; set; }
        public string ContentType { get; set; }
        public Stream Stream { get; set; }
    }

}
