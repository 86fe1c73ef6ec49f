// Stand-in: DalmeVik.Config.NetApi.OpcServer, the configuration tool's handle on the DalmeVik OPC server, a COM
// server registered under a ProgID ("Peltetro.DalmeVik.1"). No COM server exists here: the server is taken to be
// a process named by the ProgID's middle part ("DalmeVik"); it runs when such a process is there, and a shutdown
// request asks each one to end (SIGTERM).
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace DalmeVik.Config.NetApi
{
    public class OpcServer : IDisposable
    {
        private const int SIGTERM = 15;

        [DllImport("libc", EntryPoint = "kill")]
        private static extern int Kill(int pid, int signal);

        private readonly string _ProcessName;

        public OpcServer(string progId)
        {
            string[] parts = progId.Split('.');
            _ProcessName = parts.Length > 1 ? parts[1] : progId;
        }

        public bool IsExecuting
        {
            get { return Process.GetProcessesByName(_ProcessName).Length > 0; }
        }

        public void ShutdownRequest()
        {
            foreach (Process process in Process.GetProcessesByName(_ProcessName))
            {
                Kill(process.Id, SIGTERM);
                process.Dispose();
            }
        }

        public void Dispose()
        {
        }
    }
}
