/*
 * Runs the openvpn command-line executable as a child process and turns its console output into
 * events and records. Open builds an argument string from ConfigFile, Interface and Arguments,
 * starts the process, and passes each stdout line to LogMessage and an optional progress handler
 * until the initialization banner appears. GetAdapters and GetActiveConnections use the same
 * createProcess helper for the one-shot queries --show-adapters and --show-net, and parse the text
 * into records. IsAnotherConnectionToServer builds on GetActiveConnections. KillAllProcess calls
 * CloseProcess, which sends Ctrl+C through the Kernel32 imports, and then forces a taskkill.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace miroTra
{
    public class OpenVPNWrapper
    {
        /// <summary>
        /// Adapter record built by GetAdapters from one quoted output line; it cannot be changed
        /// after construction.
        /// </summary>
        public class OpenVPNAdapterClass
        {
            public string Name { get; private set; }
            public string GUID { get; private set; }
            public string Driver { get; private set; }

            public OpenVPNAdapterClass(string name, string guid, string driver)
            {
                Name = name;
                GUID = guid;
                Driver = driver;
            }
        }
        /// <summary>
        /// Record filled field by field while GetActiveConnections parses one adapter block; a
        /// field stays null or 0 when the block has no matching key.
        /// </summary>
        public class OpenVPNConnectionClass
        {
            public int Index { get; internal set; }
            public string Name { get; internal set; }
            public string GUID { get; internal set; }
            public string IP { get; internal set; }
            public string Mask { get; internal set; }
        }

        public string OpenVPNAppPath { get; private set; }
        public string ConfigFile { get; set; }
        public string Interface { get; set; }
        public string Arguments { get; set; }

        public event StringEventHandler LogMessage;

        /// <summary>
        /// The existence check runs once, so an executable installed later at the first path is not
        /// picked up by this instance.
        /// </summary>
        public OpenVPNWrapper()
        {
            if (File.Exists(@"C:\Program Files\OpenVPNmiroTraCloud\bin\openvpn.exe"))
                OpenVPNAppPath = @"C:\Program Files\OpenVPNmiroTraCloud\bin\openvpn.exe";
            else OpenVPNAppPath = @"C:\Program Files\OpenVPN\bin\openvpn.exe";
        }

        /// <summary>
        /// Blocks the caller until a line containing "Initialization Sequence Completed" arrives or
        /// stdout closes. connected becomes true only when that line was seen and does not contain
        /// "With Errors"; if the stream ends first, the process is returned with connected still
        /// false. The process keeps running after return, and the caller owns it, for example to
        /// pass it to CloseProcess.
        /// </summary>
        public Process Open(ref bool connected, ProgressChangedEventHandler messageHandler = null)
        {
            connected = false;
            string args = "";
            // Quoting keeps config paths that contain spaces in one argument.
            args += "--config \"" + ConfigFile + "\"";
            if (!string.IsNullOrEmpty(Interface))
            {
                args += " --dev-node \"" + Interface + "\"";
            }
            if (!string.IsNullOrEmpty(Arguments))
                args += " " + Arguments;

            var process = createProcess(args);

            if (process.Start())
            {
                string message;
                var sr = process.StandardOutput;
                do
                {
                    message = sr.ReadLine();
                    // A null line means stdout has closed, which happens when the process has
                    // ended.
                    if (message == null)
                        return process;
                    if (LogMessage != null)
                    {
                        LogMessage(this, new StringEventArgs(message));
                    }
                    if (messageHandler != null)
                    {
                        string text = message;
                        // The handler gets the line without its first 20 characters, so a
                        // 30-character line keeps its last 10; lines of 20 characters or fewer
                        // pass unchanged.
                        if (text.Length > 20)
                            text = text.Substring(20);
                        messageHandler(this, new ProgressChangedEventArgs(0, text));
                    }
                } while (!message.Contains("Initialization Sequence Completed"));

                connected = !message.Contains("With Errors");
            }
            return process;
        }
        public bool IsAnotherConnectionToServer(string serwerIP)
        {
            foreach (var connection in GetActiveConnections())
            {
                if (CompareIP(connection.IP, serwerIP, 3))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// The graceful close runs first, and its exceptions are swallowed so the forced taskkill
        /// /F always follows. The method waits for taskkill to exit before returning.
        /// </summary>
        public void KillAllProcess()
        {
            //close connection 
            try
            {
                foreach (var process in Process.GetProcessesByName("openvpn"))
                {
                    CloseProcess(process);
                }
            }
            catch
            { }

            var pSocketClose = new Process();
            pSocketClose.StartInfo.FileName = "taskkill.exe";
            pSocketClose.StartInfo.Arguments = "/F /IM openvpn.exe";
            pSocketClose.StartInfo.UseShellExecute = false;
            pSocketClose.StartInfo.CreateNoWindow = true;
            pSocketClose.Start();
            pSocketClose.WaitForExit();
        }
        /// <summary>
        /// Ctrl+C goes to process group 0, meaning every process attached to the target's console.
        /// The null handler registered with true makes this process ignore its own copy of the
        /// event, and it is removed again after FreeConsole. If AttachConsole fails, only the wait
        /// runs. The method polls HasExited every 100 ms for up to 3 seconds, never kills the
        /// process, and swallows all exceptions.
        /// </summary>
        public void CloseProcess(Process process)
        {

            try
            {
                if (Kernel32.AttachConsole((uint)process.Id))
                {
                    Kernel32.SetConsoleCtrlHandler(null, true);
                    Kernel32.GenerateConsoleCtrlEvent(Kernel32.ConsoleCtrlEvent.CTRL_C, 0);
                    // The pause gives the control event time to be delivered before this process
                    // detaches from the console.
                    System.Threading.Thread.Sleep(300);
                    Kernel32.FreeConsole();
                    Kernel32.SetConsoleCtrlHandler(null, false);
                }
                var until = DateTime.Now.AddSeconds(3);
                while (!process.HasExited && DateTime.Now < until)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
            catch
            { }
        }

        protected virtual void OnLogMessage(string message)
        {
            if (LogMessage != null)
            {
                LogMessage(this, new StringEventArgs(message));
            }
        }

        /// <summary>
        /// Only lines that contain a single quote become entries. The text inside the first pair of
        /// quotes is the name, and the rest, split on spaces, gives the GUID at index 1 and the
        /// driver at index 2. For "'LAN' {X} tap" the rest is " {X} tap", which splits to "",
        /// "{X}", "tap".
        /// </summary>
        public OpenVPNAdapterClass[] GetAdapters()
        {
            List<OpenVPNAdapterClass> rList = new List<OpenVPNAdapterClass>();

            var process = createProcess("--show-adapters");
            if (process.Start())
            {
                var sr = process.StandardOutput;
                while (true)
                {
                    var message = sr.ReadLine();
                    if (message == null)
                        break;

                    OnLogMessage(message);

                    var tmp = message.Split('\'');
                    if (tmp.Length > 1)
                    {
                        var tmp2 = tmp[2].Split(' ');
                        rList.Add(new OpenVPNAdapterClass(tmp[1], tmp2[1], tmp2[2]));
                    }
                }
            }
            return rList.ToArray();
        }
        /// <summary>
        /// Lines before "SYSTEM ADAPTER LIST" are skipped. After it, an unindented line starts a
        /// new record named by that line, and indented "key = value" lines fill that record. Each
        /// record is added when the next header appears, and the last one is added after the loop.
        /// </summary>
        public OpenVPNConnectionClass[] GetActiveConnections()
        {
            List<OpenVPNConnectionClass> rList = new List<OpenVPNConnectionClass>();

            var process = createProcess("--show-net");
            bool adapterList = false;
            OpenVPNConnectionClass obj = null;

            if (process.Start())
            {
                var sr = process.StandardOutput;
                while (true)
                {
                    var message = sr.ReadLine();
                    if (message == null)
                        break;

                    OnLogMessage(message);

                    if (!adapterList)
                    {
                        if (message == "SYSTEM ADAPTER LIST")
                            adapterList = true;
                    }
                    else
                    {
                        if (!message.StartsWith(" "))
                        {
                            if (obj != null)
                                rList.Add(obj);

                            obj = new OpenVPNConnectionClass();
                            obj.Name = message;
                        }
                        else
                        {
                            var tmp = message.Split('=');
                            if (tmp.Length > 1)
                            {
                                if (tmp[0].Trim() == "Index")
                                {
                                    // int.Parse accepts the surrounding spaces left by the split
                                    // on '='.
                                    obj.Index = int.Parse(tmp[1]);
                                }
                                else if (tmp[0].Trim() == "IP")
                                {
                                    obj.IP = tmp[1].Split('/')[0];
                                    obj.Mask = tmp[1].Split('/')[1];
                                }
                                else if (tmp[0].Trim() == "GUID")
                                {
                                    obj.GUID = tmp[1];
                                }
                            }
                        }
                    }
                }
            }
            if (obj != null)
                rList.Add(obj);
            return rList.ToArray();
        }

        /// <summary>
        /// The process is only configured here, and each caller starts it. Stdin and stdout are
        /// redirected, but stderr is not.
        /// </summary>
        private Process createProcess(string arguments)
        {
            return new Process()
            {
                StartInfo = new ProcessStartInfo
                {
                    FileName = OpenVPNAppPath,
                    Arguments = arguments,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true
                }
            };
        }

        /// <summary>
        /// With fieldCount 4 the addresses must match exactly as strings, without trimming. Smaller
        /// counts compare that many leading trimmed octets, so 3 checks a.b.c.
        /// </summary>
        private bool CompareIP(string ip1, string ip2, int fieldCount)
        {
            if (fieldCount == 4)
                return ip1 == ip2;
            var ip1f = ip1.Split('.');
            var ip2f = ip2.Split('.');

            if (ip1f.Length != 4)
                throw new ArgumentOutOfRangeException("ip1");
            if (ip2f.Length != 4)
                throw new ArgumentOutOfRangeException("ip2");

            for (int i = 0; i < fieldCount; i++)
            {
                if (ip1f[i].Trim() != ip2f[i].Trim())
                    return false;
            }


            return true;
        }

        /// <summary>
        /// Native console calls used by CloseProcess to deliver Ctrl+C to another process.
        /// </summary>
        public class Kernel32
        {
            public delegate bool ConsoleCtrlDelegate(uint CtrlType);
            public enum ConsoleCtrlEvent
            {
                CTRL_C = 0,
                CTRL_BREAK = 1,
                CTRL_CLOSE = 2,
                CTRL_LOGOFF = 5,
                CTRL_SHUTDOWN = 6
            }

            [DllImport("kernel32.dll", SetLastError = true)]
            public static extern bool GenerateConsoleCtrlEvent(ConsoleCtrlEvent sigevent, int dwProcessGroupId);
            [DllImport("kernel32.dll", SetLastError = true)]
            public static extern bool AttachConsole(uint dwProcessId);

            /// <summary>
            /// A null handler with Add set to true makes the calling process ignore Ctrl+C, and Add
            /// set to false restores normal handling.
            /// </summary>
            [DllImport("kernel32.dll")]
            public static extern bool SetConsoleCtrlHandler(ConsoleCtrlDelegate HandlerRoutine, bool Add);

            [DllImport("kernel32.dll", SetLastError = true, ExactSpelling = true)]
            public static extern bool FreeConsole();
        }
    }
}
