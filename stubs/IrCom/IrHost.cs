// Stand-in for the IR library's host: the IR adapter on a serial port and the device in front of it.
using IrCom.Commands.Response;

namespace IrCom
{
    public class IrHost
    {
        public IdentifyResponse Identity { get; set; }
    }
}
