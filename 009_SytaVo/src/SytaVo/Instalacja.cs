using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Collections;
using System.ComponentModel; // dla attribute instalaction installer klasa
using System.Configuration.Install;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using ZenriBex;
using Konfigurator.Objects;


namespace SytaVo
{
  [RunInstaller(true)]
  public partial class Instalacja : System.Configuration.Install.Installer
  {
    // event do komunikatów
    public event System.EventHandler<Microsoft.SqlServer.Management.Common.ServerMessageEventArgs> Complete;


    public Instalacja()
		{
			InitializeComponent();
		}


    public override void Install(IDictionary stateSaver)
    {
      // Pobranie parametrów instalacji z pliku Windows Installera
      string ksrwer     = this.Context.Parameters["KSERWER"];
      string kbaza      = this.Context.Parameters["KBAZA"];
      string kuser      = this.Context.Parameters["KUSER"];
      string kpassword  = this.Context.Parameters["KPASSWORD"];

      string snew       = this.Context.Parameters["SNEW"];
      string sserwer    = this.Context.Parameters["SSERWER"];
      string sbaza      = this.Context.Parameters["SBAZA"];
      string suser      = this.Context.Parameters["SUSER"];
      string spassword  = this.Context.Parameters["SPASSWORD"];

      string destinationDir = this.Context.Parameters["TargetDir"];



      // Only SNEW values "1" and "3" check the server, restore the database and create the login.
      // Any other value skips straight to the base install and writing the config file.
      if (snew == "1" || snew == "3")
      {
        // Sprawdzenie serwera MSSQL
        CheckSerwer(sserwer, suser, spassword);

        // Restore bazy danych sBiznes.bak
        try
        {
          // Pełna ścieżka pliku backup
          string backupFile = Path.Combine(destinationDir, "sBiznes.bak");

          this.Context.LogMessage("Odtwarzanie bazy danych " + sbaza + ".");
          // Odtwarzanie bazy danych
          RestoreDatabase(sbaza, backupFile, sserwer, suser, spassword);
          this.Context.LogMessage("Odtwarzanie bazy danych " + sbaza + " zakończone powodzeniem.");
        }
        catch (Exception ex)
        {
          // A failed restore rolls back and returns, so the login is not created and config.prm is
          // not written.
          MessageBox.Show(this.GetErrorMessage(ex) + ex.StackTrace, "Restore");
          Rollback(stateSaver);
          return;
        }

        // Create new login
        try
        {
          // Tworzenie użytkownika
          this.Context.LogMessage("Tworzenie użytkownika " + kuser + ".");
          CreateUser(sserwer, suser, spassword, kuser, kpassword);
          this.Context.LogMessage("Tworzenie użytkownika " + kuser + " zakończone powodzeniem.");
        }
        catch (Exception ex)
        {
          MessageBox.Show(this.GetErrorMessage(ex) + ex.StackTrace, "CreateUser");
          Rollback(stateSaver);
          return;
        }
      }


      // Akcja instalatora systemu
      base.Install(stateSaver);


      // Sprawdzanie czy utworzony plik config.prm
      try
      {
        // Pełna ścieżka do pliku config.prm
        string configFile = Path.Combine(destinationDir, "config.prm");

        // The config file uses the K parameters, which are the login the application runs as. The
        // S parameters are used only for the admin connection during setup.
        this.Context.LogMessage("Tworzenie pliku konfiguracyjnego " + configFile + ".");
        // Tworzenie pliku konfiguracyjnego
        oStandard config = new oStandard();
        config.Serwer = ksrwer;
        config.Baza = kbaza;
        config.Uzytkownik = kuser;
        config.Haslo = kpassword;
        config.Zapisz(configFile);
        this.Context.LogMessage("Tworzenie pliku konfiguracyjnego " + configFile + " zakończone powodzeniem.");
      }
      catch (Exception ex)
      {
        // A failure writing the config file is only shown to the user. The install is not rolled
        // back.
        MessageBox.Show(this.GetErrorMessage(ex) + ex.StackTrace, "Create config.prm");
      }
    }


    private Microsoft.SqlServer.Management.Smo.Server CreateConnection(string serverName, string userName, string password)
    {
      // creates a connection to the server 
      ServerConnection serverConnection;
      // An empty user name switches to Windows authentication, in which case the password is
      // ignored.
      if (userName == "")
      {
        // Windows authentication
        Microsoft.Data.SqlClient.SqlConnection sqlConnection = new Microsoft.Data.SqlClient.SqlConnection("Data Source=" + serverName + "; Integrated Security=True;");
        serverConnection = new ServerConnection(sqlConnection);
      }
      else
        // SQL Server authentication.
        serverConnection = new ServerConnection(serverName, userName, password);

      return new Microsoft.SqlServer.Management.Smo.Server(serverConnection);
    }


    protected void CheckSerwer(string serverName, string userName, string password)
    {
      // Create connection
      Microsoft.SqlServer.Management.Smo.Server serverObject = this.CreateConnection(serverName, userName, password);

      int serverVersion = 0;
      try
      {
        // Reading VersionMajor is the first call that actually opens the connection, so a bad
        // server name or bad credentials surface here.
        serverVersion = serverObject.VersionMajor;
      }
      catch (Exception ex)
      {
        throw new Exception("Nie powiodło się połączenie z serwerem SQL !", ex);
      }

      // Check serwerVersion 10.50 = SQL Server 2008 R2
      if (serverVersion < 10 ||
          (serverVersion == 10 && serverObject.VersionMinor < 50))
        throw new Exception("Wersja serwera jest niezgodna z minimalnymi wymaganiami systemu !\nWymagana wersja to SQL Serwer 2008 R2");
    }


    public void RestoreDatabase(string databaseName, string filePath, string serverName, string userName, string password)
    {
      // Create Restore Object
      Microsoft.SqlServer.Management.Smo.Restore sqlRestore = new Microsoft.SqlServer.Management.Smo.Restore();

      // Add the backup file as the restore device
      sqlRestore.Devices.Add(new Microsoft.SqlServer.Management.Smo.BackupDeviceItem(filePath, Microsoft.SqlServer.Management.Smo.DeviceType.File));

      // We set the database name. It could be different than the database we
      //   backed up.
      sqlRestore.Database = databaseName;

      // Create connection
      Microsoft.SqlServer.Management.Smo.Server serverObject = this.CreateConnection(serverName, userName, password);

      // Ustawianie typu odtwarzania na full
      sqlRestore.Action = RestoreActionType.Database;

      // Default locations of the data and log files
      string defaultDataPath = serverObject.Settings.DefaultFile;
      // When the server has no default data or log folder set, the restore falls back to the
      // folders where master's files are stored.
      string defaultLogPath = serverObject.Settings.DefaultLog;

      if (string.IsNullOrEmpty(defaultDataPath))
        defaultDataPath = serverObject.MasterDBPath;

      if (string.IsNullOrEmpty(defaultLogPath))
        defaultLogPath = serverObject.MasterDBLogPath;

      // The physical files are named after the target database, so restoring as "Firma" produces
      // Firma.mdf and Firma_Log.ldf.
      defaultDataPath = System.IO.Path.Combine(defaultDataPath, databaseName + ".mdf");
      defaultLogPath = System.IO.Path.Combine(defaultLogPath, databaseName + "_Log.ldf");

      // We specify the database file name - not the backup set name. To
      //   get the logical file names you would do a restore filelistonly and
      //   then look at the LogicalName property.
      sqlRestore.RelocateFiles.Add(new Microsoft.SqlServer.Management.Smo.RelocateFile("sBiznes", defaultDataPath));
      sqlRestore.RelocateFiles.Add(new Microsoft.SqlServer.Management.Smo.RelocateFile("sBiznes_log", defaultLogPath));

      // Restor overwirte
      sqlRestore.ReplaceDatabase = true;

      // Send comunnicates catch event
      sqlRestore.Complete += new ServerMessageEventHandler(this.sqlRestore_Complete);
      // Progress notifications are raised every 10 percent of the restore.
      sqlRestore.PercentCompleteNotification = 10;

      // Call regarding method
      try
      {
        sqlRestore.SqlRestore(serverObject);
      }
      catch (Exception ex)
      {
        throw new Exception("Wystąpił błąd podczas odtwarzania bazy danych !", ex);
      }

      // Ustaw wszystko po odtworzeniu
      serverObject.Databases[databaseName].SetOnline();
      serverObject.Refresh();
    }


    // Odtwarzanie
    void sqlRestore_Complete(object sender, Microsoft.SqlServer.Management.Common.ServerMessageEventArgs e)
    {
      if (this.Complete != null)
        this.Complete(sender, e);
    }


    public void CreateUser(string serverName, string userName, string password, string newUserName, string newUserPassword)
    {
      // Create connection
      Microsoft.SqlServer.Management.Smo.Server serverObject = this.CreateConnection(serverName, userName, password);

      // Sprawdzenie czy użytkownik instnieje
      if (!serverObject.Logins.Contains(newUserName))
      {
        // new login
        Login loginObj = new Login(serverObject, newUserName);

        // set login type
        loginObj.LoginType = LoginType.SqlLogin;
        // The expiration and policy checks are turned off, so a password that fails the Windows
        // password policy is still accepted.
        loginObj.PasswordExpirationEnabled = false;
        loginObj.PasswordPolicyEnforced = false;

        // create the login
        loginObj.Create(newUserPassword, LoginCreateOptions.None);

        // Add the associated roles
        loginObj.AddToRole("sysadmin");
      }

      // Refresh
      serverObject.Refresh();
    }


    /// <summary>
    /// generate full error message
    /// </summary>
    private string GetErrorMessage(Exception exc)
    {
      // Joins the message of each nested inner exception onto its own line, from the outermost
      // exception to the innermost.
      return exc.Message + (exc.InnerException != null ? System.Environment.NewLine + this.GetErrorMessage(exc.InnerException) : "");
    }
  }
}
