/*
 * Starts a Windows Forms application that runs at most once per user session. Main counts
 * same-named processes in the current session and continues only when fewer than two exist. It
 * then turns the command-line switches into static flags that the rest of the program reads
 * through the CMD_ properties, sets a custom short-date culture and runs the main window. The
 * static constructor wires the exception and assembly-resolve handlers before Main starts.
 * CurrentDomain_AssemblyResolve loads a fixed list of libraries from resources embedded in this
 * executable, maps XmlSerializers requests to assemblies already loaded, and passes other names to
 * the resolvers that App exposes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.IO;
using System.Threading;

namespace SytaVo
{
    class Program
    {
        /// <summary>
        /// These flags are set only by the argument loop in Main and are read-only elsewhere. When
        /// a switch is absent they keep their defaults: false, or an empty string for user and
        /// password.
        /// </summary>
        public static bool CMD_administracja { get { return _cMD_administracja; } }
        public static string CMD_user { get { return _cMD_user; } }
        public static string CMD_password { get { return _cMD_password; } }
        public static bool CMD_terminal { get; private set; }
        public static bool CMD_terminalAll { get; private set; }
        public static bool CMD_baza { get { return _cMD_baza; } }
        public static bool CMD_wew { get; private set; }
        private static bool _cMD_administracja = false;
        private static string _cMD_user = "";
        private static string _cMD_password = "";
        private static bool _cMD_baza = false;

        /// <summary>
        /// Main is a static member of this class, so this constructor runs before Main. The
        /// handlers are therefore in place before the main form or any library it needs is first
        /// loaded.
        /// </summary>
        static Program()
        {
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);

            // Shows the requested name and then loads that assembly in the reflection-only
            // context, so each such lookup raises a message box.
            AppDomain.CurrentDomain.ReflectionOnlyAssemblyResolve +=
                  ((object sender, ResolveEventArgs arg) =>
                  {
                      MessageBox.Show("Ładuję " + arg.Name);
                      return System.Reflection.Assembly.ReflectionOnlyLoad(arg.Name);
                  });
        }

        /// <summary>
        /// Punkt wejścia dla aplikacji.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // The current process is counted too, so a count of 1 means no other copy is running.
            // Processes in other sessions are skipped, so two users logged on to the same machine
            // with one copy each both count 1 and both start.
            int instanceCountByUser = 0;
            Process OwnProcess = Process.GetCurrentProcess();
            foreach (Process p in Process.GetProcessesByName(OwnProcess.ProcessName))
            {
                if (p.SessionId == OwnProcess.SessionId)
                {
                    instanceCountByUser++;
                }
            }

            if (instanceCountByUser < 2)
            {
                #region Tryby pracy programu
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                #region       Obsługa poleceń i przełączników wiersza poleceń
                // Unrecognised arguments are ignored. When a switch repeats, the later one
                // overwrites the earlier. The value after -u or -p is taken as is, even if it
                // looks like a switch: "-u -a" sets the user to "-a" and does not set the
                // administration flag.
                for (int i = 0; i < args.Length; i++)
                {
                    string arg = args[i];
                    switch (arg)
                    {
                        case "-a":
                            _cMD_administracja = true;
                            break;
                        case "-p":
                            // The ++i consumes the value so the loop does not treat it as a
                            // switch. If -p is the last argument, an error is shown and Main
                            // returns before any window opens.
                            if (i < args.Length - 1)
                            {
                                _cMD_password = args[++i];
                            }
                            else
                            {
                                MessageBox.Show("Niepoprawne argumenty wiersza poleceń !", "sBiznes", MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                return;
                            }
                            break;
                        // Same rule as -p: the switch needs a following value, or Main stops with
                        // an error.
                        case "-u":
                            if (i < args.Length - 1)
                            {
                                _cMD_user = args[++i];
                            }
                            else
                            {
                                MessageBox.Show("Niepoprawne argumenty wiersza poleceń !", "sBiznes", MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                return;
                            }
                            break;
                        case "-t":
                            CMD_terminal = true;
                            break;
                        // -ta implies -t, so code that checks only CMD_terminal also sees it set.
                        case "-ta":
                            CMD_terminal = true;
                            CMD_terminalAll = true;
                            break;
                        case "-b":
                            _cMD_baza = true;
                            break;
                        // Only the last debug switch given takes effect. -d and -d5 both select
                        // the Debug level.
                        case "-d1":
                            App.DebugMode = DebugLevel.Error;
                            break;
                        case "-d5":
                        case "-d":
                            App.DebugMode = DebugLevel.Debug;
                            break;
                        case "-d9":
                            App.DebugMode = DebugLevel.Info;
                            break;
                        case "-wew":
                            CMD_wew = true;
                            break;
                        default:
                            break;
                    }
                }
                #endregion


                // The culture is cloned so that its DateTimeFormat can be changed. With the new
                // pattern, day 5 of month 3 shows as "05-03-" followed by the four-digit year.
                CultureInfo newC = (CultureInfo)Application.CurrentCulture.Clone();
                newC.DateTimeFormat.ShortDatePattern = "dd-MM-yyyy";
                Application.CurrentCulture = newC;
                // Application.CurrentCulture affects only the UI thread. This call also tries to
                // make the culture the default for other threads.
                SetDefaultCulture(newC);
                Application.Run(new SytaVo.frm__okno_glowne());
				
            #endregion
            }
            else
            {
                MessageBox.Show("Na tym komputerze uruchomiona jest już aplikacja sBiznes", "sBiznes", MessageBoxButtons.OK,
                                                   MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Writes the culture into private static fields of CultureInfo through reflection. Two
        /// pairs of field names are tried, each in its own try block, so a missing pair does not
        /// stop the other. All failures are swallowed, and then only the UI-thread setting from
        /// Main applies. The culture argument passed as the target is not used when setting static
        /// fields.
        /// </summary>
        static void SetDefaultCulture(CultureInfo culture)
        {
            Type type = typeof(CultureInfo);
            try
            {
                type.InvokeMember("s_userDefaultCulture",
                    BindingFlags.SetField | BindingFlags.NonPublic | BindingFlags.Static,
                    null, culture, new object[] { culture });

                type.InvokeMember("s_userDefaultUICulture",
                    BindingFlags.SetField | BindingFlags.NonPublic | BindingFlags.Static,
                    null, culture, new object[] { culture });
            }
            catch { }
            try
            {
                type.InvokeMember("m_userDefaultCulture",
                    BindingFlags.SetField | BindingFlags.NonPublic | BindingFlags.Static,
                    null, culture, new object[] { culture });

                type.InvokeMember("m_userDefaultUICulture",
                    BindingFlags.SetField | BindingFlags.NonPublic | BindingFlags.Static,
                    null, culture, new object[] { culture });
            }
            catch
            { }
        }

        /// <summary>
        /// Returning null leaves the load failing as it would without this handler. For the
        /// report-viewer and chart libraries, null is returned only after telling the user that the
        /// module is missing.
        /// </summary>
        static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            AssemblyName name = new AssemblyName(args.Name);
            string ResourceName = null;
            if (name.Name == "Microsoft.ReportViewer.WinForms")
            {
                MessageBox.Show("Brak zainstalowanego modułu wydruków 'Microsoft ReportViewer 2010'");
            }
            else if (name.Name == "System.Windows.Forms.DataVisualization")
            {
                MessageBox.Show("Brak zainstalowanego modułu wykresów 'Microsoft Chart Controls for Microsoft .NET Framework 3.5'");
            }
            else if (name.Name == "Microsoft.VisualBasic.PowerPacks.Vs"
                || name.Name == "sBiznes.Controls"
                || name.Name == "sBiznes.Items"
                || name.Name == "sBiznes.SQL"
                || name.Name == "pl.gov.briletec"
                || name.Name == "pl.gov.strukturydanych"
                || name.Name == "pl.gov.ksef"
                || name.Name == "pl.gov.mf.JPK"
                || name.Name == "eu.sbiznes"
                || name.Name == "ZenriBex"
                || name.Name == "PrintClient"
                || name.Name == "sBiznesDevicesClient"
                || name.Name == "solsaZa.pl.gov.Shared_NET45"
                || name.Name == "POS"
                || name.Name == "KonfiguratorControls"
                || name.Name == "IReports"
                || name.Name == "Interop.AcroPDFLib"
                || name.Name == "AxInterop.AcroPDFLib"
                || name.Name == "Newtonsoft.Json"
                || name.Name == "GenCode128"
                || name.Name == "QRCoder"
                || name.Name == "PdfSharp"
                || name.Name == "Ionic.Zip"
                || name.Name == "Microsoft.WindowsAzure.Configuration"
                || name.Name == "Microsoft.WindowsAzure.StorageClient"
                || name.Name == "Microsoft.mshtml"
                )
            {
                // Only the names listed above are looked up among the embedded resources. Any
                // other name reaches the later branches.
                foreach (string o in Assembly.GetExecutingAssembly().GetManifestResourceNames())
                {
                    // The ".Dll." subfolder name is tried first; only when no resource matches
                    // does the second loop try the name directly under the root namespace. For a
                    // request of "QRCoder" the names are "SytaVo.Dll.QRCoder.dll", then
                    // "SytaVo.QRCoder.dll".
                    if (o == typeof(Program).Namespace + ".Dll." + name.Name + ".dll")
                        ResourceName = typeof(Program).Namespace + ".Dll." + name.Name + ".dll";
                }
                if (string.IsNullOrEmpty(ResourceName))
                {
                    foreach (string o in Assembly.GetExecutingAssembly().GetManifestResourceNames())
                    {
                        if (o == typeof(Program).Namespace + "." + name.Name + ".dll")
                            ResourceName = typeof(Program).Namespace + "." + name.Name + ".dll";
                    }
                }
                if (!string.IsNullOrEmpty(ResourceName))
                {
                    try
                    {
                        // Reads the whole resource into a byte array and loads the assembly from
                        // those bytes. Any exception is swallowed, and the method then falls
                        // through to return null.
                        using (Stream resourceToLoad = Assembly.GetExecutingAssembly().GetManifestResourceStream(ResourceName))
                        {
                            byte[] sBiznes = new byte[resourceToLoad.Length];
                            resourceToLoad.Read(sBiznes, 0, sBiznes.Length);
                            return Assembly.Load(sBiznes);
                        }
                    }
                    catch (Exception) { }
                }
                else
                    MessageBox.Show(string.Format("Nie moge znaleźć {0}{1}{2}", name.FullName, Environment.NewLine, name.Name));
            }
            else if (name.Name.Contains("XmlSerializers"))
            {
                // A request for "Foo.XmlSerializers" is answered with an already loaded assembly
                // named "Foo". If none is loaded, null is returned without a message.
                foreach (Assembly  assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (assembly.GetName().Name == name.Name.Replace(".XmlSerializers", ""))
                    {
                        return assembly;    
                    }                
                }
            }
            else if (name.Name != "sBiznes.Karta" && !name.Name.EndsWith("resources"))
            {
                Assembly assembly = GetAssemblyFromModulesResolveMethod(sender, args);
                if (assembly != null)
                    return assembly;
                MessageBox.Show(string.Format("Szukam i nie moge znaleźć {0}{1}{2}", name.FullName, Environment.NewLine, name.Name));
            }
            return null;
        }

        /// <summary>
        /// Shows the error and then logs it through App.Debug. If logging throws, the exception
        /// text is appended to log.txt in the current working directory. That write is also
        /// guarded, so the handler itself never throws.
        /// </summary>
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            MessageBox.Show("Wystąpił nieoczekiwany wyjątek aplikacji !\n" + e.Exception.Message, "sBiznes", MessageBoxButtons.OK,
                                                  MessageBoxIcon.Error);
            try
            {
                App.Debug("Application.ThreadException", e.Exception, DebugLevel.Error);
            }
            catch
            {
                try
                {
                    File.AppendAllText("log.txt", DateTime.Now.ToString("") + "    " + e.Exception.ToString() + Environment.NewLine);
                }
                catch { }
            }
        }

        /// <summary>
        /// Calls the resolvers from App in their enumeration order and returns the first non-null
        /// assembly. Returns null when none resolves the name or the list is empty.
        /// </summary>
        private static Assembly GetAssemblyFromModulesResolveMethod(object sender, ResolveEventArgs args)
        {
            foreach (System.ResolveEventHandler ResolveEvent in App.GetModulesResolveMethods)
            {
                Assembly assembly = ResolveEvent(sender, args);
                if (assembly != null)
                    return assembly;
            }
            return null;
        }
    }
}
