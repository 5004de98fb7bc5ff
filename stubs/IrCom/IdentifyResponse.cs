// Stand-in for the IR library's identify response (the real IR library can't be had here).
namespace IrCom.Commands.Response
{
    /// <summary>
    /// What a device answers to Identify: its kind, serial number and firmware revision, and
    /// whether a memory stick is in it.
    /// </summary>
    public class IdentifyResponse
    {
        public enum Ids
        {
            Unknown,
            ClipDock,
            Sgc,
            Sgc2,
            ModularGasConnect,
            ModularGasConnectPump,
            ModularGasConnectS
        }

        public Ids Id { get; set; }
        public string SerialNumber { get; set; } = "";
        public string FirmwareRevisionStr { get; set; } = "";
        public bool MemoryStick { get; set; } = true;
    }
}
