using System.IO.Ports;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Windows.Forms;

using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace FenviVan
{
    public partial class FenviVanForm : Form
    {
        #region MODE
        private enum controlState
        {
            NONE,
            READ,
            WRITE,
            PARSE
        } ;

        /// <summary>
        /// Declared inside the form class, so these states are visible only to it.
        /// </summary>
        private enum autoState
        {
            inactive,
            idle,
            dockDiscovery,
            readLogList,
            readLogs,
            readNextLogList,
            writeFwImages,
            parseLogs,
            sendEmail,
            sleep
        };
        #endregion

        /// <summary>
        /// Each day is a separate bit, so days combine with bitwise OR; mo | we | fr gives 1 + 4 +
        /// 16 = 21.
        /// </summary>
        private enum weekDayMask
        {
            mo = 1,
            tu = 2,
            we = 4,
            th = 8,
            fr = 16,
            sa = 32,
            su = 64
        }

        enum MgcLanguages
        {
            English,
            German,
            French,
            Spanish,
            Italian,
            Portuguese
        }
    }
}
