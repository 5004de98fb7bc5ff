// Stand-in for the IR library's multi-image firmware package reader. The real format can't be had,
// so the stand-in uses its own, a .dfw file:
//   bytes 0-3  "DFW1"
//   bytes 4-5  the entry count, uint16 little endian
//   per entry  the device Id (1 byte), StartAddress and ImageSize (each uint32 little endian)
//   then the images, each a complete .img (see IrFwImage.cs) at its StartAddress.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using IrCom.Commands.Response;

namespace IrCom
{
    /// <summary>
    /// One entry of a .dfw table. StartAddress is the image's offset from the start of the file.
    /// </summary>
    public class IrDfwImageHelper
    {
        public IdentifyResponse.Ids Id { get; set; }
        public uint StartAddress { get; set; }
        public uint ImageSize { get; set; }
    }

    public class IrDfwImage
    {
        public List<IrDfwImageHelper> dfwHelpers { get; private set; }

        /// <summary>
        /// Reads the table. A missing, short or unreadable file gives an empty list; this never
        /// throws.
        /// </summary>
        public IrDfwImage(string fileName)
        {
            dfwHelpers = new List<IrDfwImageHelper>();
            try
            {
                using (var reader = new BinaryReader(File.OpenRead(fileName)))
                {
                    if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "DFW1")
                        return;
                    for (int count = reader.ReadUInt16(); count > 0; count--)
                    {
                        dfwHelpers.Add(new IrDfwImageHelper
                        {
                            Id = (IdentifyResponse.Ids)reader.ReadByte(),
                            StartAddress = reader.ReadUInt32(),
                            ImageSize = reader.ReadUInt32()
                        });
                    }
                }
            }
            catch (Exception)
            {
                dfwHelpers.Clear();
            }
        }
    }
}
