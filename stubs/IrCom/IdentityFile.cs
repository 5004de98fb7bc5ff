// Stand-in for the IR library's Identify and Set Serial commands and the device that answers them:
// the device keeps its identity in the file identity.txt at the root of its folder, one Key=Value
// a line (Id=ClipDock, SerialNumber=..., FirmwareRevision=..., MemoryStick=no when it has none).
using System;
using System.IO;
using IrCom.Commands.Response;

namespace IrCom.Commands
{
    public static class IdentityFile
    {
        public const string FileName = "identity.txt";

        /// <summary>
        /// The device's answer to Identify, or null when the folder holds no identity file. An
        /// unknown Id reads as Ids.Unknown.
        /// </summary>
        public static IdentifyResponse Identify(string deviceFolder)
        {
            string path = Path.Combine(deviceFolder, FileName);
            if (!File.Exists(path))
                return null;

            var identity = new IdentifyResponse();
            foreach (string line in File.ReadAllLines(path))
            {
                int eq = line.IndexOf('=');
                if (eq < 0)
                    continue;
                string value = line.Substring(eq + 1).Trim();
                switch (line.Substring(0, eq).Trim())
                {
                    case "Id":
                        IdentifyResponse.Ids id;
                        identity.Id = Enum.TryParse(value, true, out id) ? id : IdentifyResponse.Ids.Unknown;
                        break;
                    case "SerialNumber":
                        identity.SerialNumber = value;
                        break;
                    case "FirmwareRevision":
                        identity.FirmwareRevisionStr = value;
                        break;
                    case "MemoryStick":
                        identity.MemoryStick = !value.Equals("no", StringComparison.OrdinalIgnoreCase);
                        break;
                }
            }
            return identity;
        }

        /// <summary>
        /// Set Serial: the device writes its identity, with the new serial number, back to the file.
        /// </summary>
        public static void SetSerial(string deviceFolder, IdentifyResponse identity, string serial)
        {
            identity.SerialNumber = serial;
            File.WriteAllLines(Path.Combine(deviceFolder, FileName), new[]
            {
                "Id=" + identity.Id,
                "SerialNumber=" + identity.SerialNumber,
                "FirmwareRevision=" + identity.FirmwareRevisionStr,
                "MemoryStick=" + (identity.MemoryStick ? "yes" : "no")
            });
        }
    }
}
