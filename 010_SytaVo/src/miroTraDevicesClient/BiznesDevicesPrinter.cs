// Stand-in for the printer client of the separate miroTra devices service (not among these
// files). It talks to the service as PrintClient's own print-server client does, over TCP to
// the host and port of the workstation's printer setting.
using System.Net;
using PrintClient;

namespace miroTraDevicesClient
{
    public class BiznesDevicesPrinter : Client
    {
        public BiznesDevicesPrinter(string serwer, string port, string haslo, bool czy_ssl)
            : base(Dns.GetHostAddresses(serwer)[0], ushort.Parse(port))
        {
        }
    }
}
