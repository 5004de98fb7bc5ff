// Stand-in for the IR library's firmware image reader. The real image format can't be had, so the
// stand-in uses its own, a .img file:
//   bytes 0-3   "IRFW"
//   byte  4     the device Id (IdentifyResponse.Ids)
//   bytes 5-6   the sum of the payload bytes, uint16 little endian
//   bytes 7-9   the version, major.minor.build
//   bytes 10-13 the payload length, uint32 little endian
//   then the payload.
// The image is valid when the magic, the length and the sum match.
using System;
using System.IO;
using System.Text;
using IrCom.Commands.Response;

namespace IrCom
{
    public class IrFwImage
    {
        public const int HeaderSize = 14;

        public IdentifyResponse.Ids Id { get; private set; }
        public bool Valid { get; private set; }
        private byte[] version = new byte[3];

        /// <summary>
        /// Reads the image. A missing, short or unreadable file gives an invalid image with Id
        /// Unknown; this never throws.
        /// </summary>
        public IrFwImage(string fileName)
        {
            byte[] bytes;
            try
            {
                bytes = File.ReadAllBytes(fileName);
            }
            catch (Exception)
            {
                return;
            }
            if (bytes.Length < HeaderSize || Encoding.ASCII.GetString(bytes, 0, 4) != "IRFW")
                return;

            Id = (IdentifyResponse.Ids)bytes[4];
            Array.Copy(bytes, 7, version, 0, 3);
            ushort sum = 0;
            for (int i = HeaderSize; i < bytes.Length; i++)
                sum += bytes[i];
            Valid = BitConverter.ToUInt32(bytes, 10) == bytes.Length - HeaderSize
                    && BitConverter.ToUInt16(bytes, 5) == sum;
        }

        /// <summary>
        /// The device and version, e.g. "ClipDock v1.4.0".
        /// </summary>
        public override string ToString()
        {
            return Id + " v" + version[0] + "." + version[1] + "." + version[2];
        }
    }
}
