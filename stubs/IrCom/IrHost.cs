// Stand-in for the IR library's host: the IR adapter on a serial port and the device in front of it.
// The device's storage (its a: drive) is the local folder named by the IRCOM_DEVICE environment
// variable, read again at every Connect; no such folder means no device found.
using System;
using System.Collections.Generic;
using System.IO;
using IrCom.Commands;
using IrCom.Commands.Response;

namespace IrCom
{
    /// <summary>
    /// Talks to the device in front of the IR adapter. File names are device paths such as
    /// "a:/logs/100.csv".
    /// </summary>
    public class IrHost
    {
        public const string DeviceVariable = "IRCOM_DEVICE";

        private string deviceFolder;

        /// <summary>
        /// The device's answer to the last Identify, set by Connect.
        /// </summary>
        public IdentifyResponse Identity { get; private set; }

        /// <summary>
        /// The clock of the device, as last given by SetTime.
        /// </summary>
        public DateTime Time { get; private set; }

        /// <summary>
        /// Finds the device and identifies it. False when no device answers.
        /// </summary>
        public bool Connect()
        {
            deviceFolder = Environment.GetEnvironmentVariable(DeviceVariable);
            Identity = null;
            if (!string.IsNullOrEmpty(deviceFolder) && Directory.Exists(deviceFolder))
                Identity = IdentityFile.Identify(deviceFolder);
            return Identity != null;
        }

        /// <summary>
        /// The files and folders in a device folder, as device paths; folders end in '/'. Empty when
        /// the folder does not exist.
        /// </summary>
        public List<string> ListDirectory(string dir)
        {
            var names = new List<string>();
            string path = LocalPath(dir);
            string prefix = dir.EndsWith("/") ? dir : dir + "/";
            if (Directory.Exists(path))
            {
                foreach (string d in Directory.GetDirectories(path))
                    names.Add(prefix + Path.GetFileName(d) + "/");
                foreach (string f in Directory.GetFiles(path))
                    names.Add(prefix + Path.GetFileName(f));
            }
            return names;
        }

        /// <summary>
        /// The size of a device file, 0 when it does not exist.
        /// </summary>
        public long FileSize(string name)
        {
            var info = new FileInfo(LocalPath(name));
            return info.Exists ? info.Length : 0;
        }

        /// <summary>
        /// The content of a device file, null when it does not exist.
        /// </summary>
        public byte[] ReadFile(string name)
        {
            string path = LocalPath(name);
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        /// <summary>
        /// Writes a device file, making its folder when needed. False when the write failed.
        /// </summary>
        public bool WriteFile(string name, byte[] data)
        {
            string path = LocalPath(name);
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllBytes(path, data);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes a device file. False when there is no such file.
        /// </summary>
        public bool DeleteFile(string name)
        {
            string path = LocalPath(name);
            if (!File.Exists(path))
                return false;
            File.Delete(path);
            return true;
        }

        public void SetTime(DateTime time)
        {
            Time = time;
        }

        public void SetSerial(string serial)
        {
            IdentityFile.SetSerial(deviceFolder, Identity, serial);
        }

        /// <summary>
        /// The local path of a device path: "a:/logs/100.csv" is "logs/100.csv" in the device folder.
        /// </summary>
        private string LocalPath(string name)
        {
            return Path.Combine(deviceFolder, name.Substring(name.IndexOf(':') + 1).TrimStart('/'));
        }
    }
}
