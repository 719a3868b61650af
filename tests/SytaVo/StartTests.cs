using System;
using System.Data;
using System.IO;
using Konfigurator.Objects;
using Xunit;

namespace Tests.SytaVo
{
    public class StartTests
    {
        // The start as the main window runs it: App.Init reads the settings file and opens the
        // connection to the SQL Server it names; no server runs here, so the start must fail
        // with the connection closed (the window then says "Brak połączenia z bazą danych SQL").
        [Fact]
        public void Init_ReadsSettingsFile_AndFailsWithoutServer()
        {
            string file = Path.GetTempFileName();
            var config = new oStandard();
            config.Baza = "FirmaTest";
            config.Zapisz(file);

            Assert.ThrowsAny<Exception>(() => global::SytaVo.App.Init(null, file));
            Assert.Equal("localhost", global::SytaVo.App.SQLConnection.Serwer);
            Assert.Equal("FirmaTest", global::SytaVo.App.SQLConnection.Baza);
            Assert.NotEqual(ConnectionState.Open, global::SytaVo.App.SQLConnection.State);

            File.Delete(file);
            Assert.ThrowsAny<Exception>(() => global::SytaVo.App.Init(null, file));
        }
    }
}
