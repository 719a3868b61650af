/*
 * Tests settings and licence handling. Settings are written to a temporary file and read back, and
 * the password must not appear in the saved text. The settings loader must refuse a missing file
 * and a licence file. Both licence parsers must reject a hand-made key. The licence panel's field
 * check returns a message for the problem it finds, or an empty string when nothing is wrong.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Konfigurator.Controls;
using Konfigurator.Exceptions;
using Konfigurator.Objects;
using Xunit;

namespace Tests.Konfigurator
{
    public class KonfiguratorTests
    {
        [Fact]
        public void Settings_SavedAndLoaded_WithPasswordHidden()
        {
            string file = Path.GetTempFileName();
            var config = new oStandard();
            Assert.Equal("localhost", config.Serwer);
            config.Baza = "Firma";
            config.Uzytkownik = "ksiegowa";
            config.Haslo = "tajne-Hasło";
            config.Zapisz(file);

            // The password must not appear in the saved file, yet Load must still give it back
            // whole, including its non-ASCII letter.
            Assert.DoesNotContain("tajne", File.ReadAllText(file));
            var loaded = oStandard.Load(file);
            Assert.Equal(new[] { "localhost", "Firma", "ksiegowa", "tajne-Hasło" },
                new[] { loaded.Serwer, loaded.Baza, loaded.Uzytkownik, loaded.Haslo });
        }

        [Fact]
        public void Settings_MissingOrForeignFile_IsRefused()
        {
            string file = Path.GetTempFileName();
            // GetTempFileName creates the file, so it is deleted to leave a path that does not
            // exist.
            File.Delete(file);
            Assert.Throws<oException>(() => oStandard.Load(file));

            // A licence file beside config.prm (config_lic.prm) is no settings file.
            new osBiznesLicencjaV2().Zapisz(file);
            Assert.Throws<oException>(() => oStandard.Load(file));
        }

        [Fact]
        public void Licence_KeyNotMadeByEncryptor_IsRefused()
        {
            string[] lines = { "Firma", "Adres", "1|1234563218||1|5", "SPRZEDAZ", "2020-01-01|2099-01-01|2099-01-01|2099-01-01", "" };
            // The same lines go to the V2 parser with a trailing line break and to the older
            // parser without one, and either must throw.
            Assert.ThrowsAny<Exception>(() => osBiznesLicencjaV2.Parse(string.Join(Environment.NewLine, lines) + Environment.NewLine));
            Assert.ThrowsAny<Exception>(() => osBiznesLicencja.Parse(string.Join(Environment.NewLine, lines)));
        }

        [Fact]
        public void LicencePanel_ChecksFieldsAndNip()
        {
            using (var panel = new csBiznesLicencjaV2())
            {
                var fields = panel.Controls.Find("groupBox1", true)[0].Controls.OfType<TextBoxBase>().ToList();
                Assert.Equal("Proszę uzupełnić pola!", panel.SprawdzPola());

                fields.ForEach(f => f.Text = "x");
                var nip = panel.Controls.Find("txt_nip", true)[0];
                // The two NIP numbers differ only in their last digit: the check rejects this one
                // and accepts the next, answering with an empty string.
                nip.Text = "123-456-32-19";
                Assert.Equal("Niepoprawny numer NIP!", panel.SprawdzPola());
                nip.Text = "123-456-32-18";
                Assert.Equal("", panel.SprawdzPola());
            }
        }
    }
}
