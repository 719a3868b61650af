/*
 * Runs the report export inside a separate AppDomain whose entry assembly is a minimal executable
 * emitted at run time. Results come back through the domain's data slots. WProgramie builds and
 * starts that domain and hands it to the caller, which must unload it. Koperta is the static body
 * run inside the domain, and the test then reads back the PDF bytes, the firm names and a flag
 * that Koperta stored.
 */
using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.Serialization;
using System.Text;
using global::SytaVo.Kontrahenci;
using Xunit;

namespace Tests.SytaVoRap
{
    public class RaportTests
    {
        // Nagłówek wydruków podaje wersję programu (App.Wersja: zestaw startowy), a host testów go
        // nie ma: test biegnie w domenie uruchomionej z pustego zestawu startowego.
        private static AppDomain WProgramie(CrossAppDomainDelegate test)
        {
            string plik = "SytaVoRapHost.exe";
            // The assembly is saved to the temp folder with version 1.0 and a Main that only
            // returns. ExecuteAssembly on it makes it the new domain's entry assembly.
            var zestaw = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("SytaVoRapHost") { Version = new Version(1, 0) }, AssemblyBuilderAccess.Save, Path.GetTempPath());
            var typ = zestaw.DefineDynamicModule(plik, plik).DefineType("Program");
            var main = typ.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), Type.EmptyTypes);
            main.GetILGenerator().Emit(OpCodes.Ret);
            typ.CreateType();
            zestaw.SetEntryPoint(main);
            zestaw.Save(plik);
            // The new domain reuses the current domain's setup information.
            var domena = AppDomain.CreateDomain("SytaVo", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domena.ExecuteAssembly(Path.Combine(Path.GetTempPath(), plik));
                // DoCallBack runs the static delegate inside the new domain. On any failure the
                // domain is unloaded before the exception is rethrown; on success the caller owns
                // the domain.
                domena.DoCallBack(test);
                return domena;
            }
            catch
            {
                AppDomain.Unload(domena);
                throw;
            }
        }

        // Koperta z wzorem zapisanym w bazie (SetMainRaport, jak po wyborze z menu wydruków):
        // dane przygotowane raz i wyeksportowane do PDF przez RaportBase; drugi eksport nie
        // przygotowuje danych ponownie.
        [Fact]
        public void Koperta_EksportDoPdf_ZWzoremZBazy()
        {
            var domena = WProgramie(Koperta);
            // The PDF is read as ASCII only to check its header and page box. At 72 points per
            // inch, 22 cm by 11 cm is about 623.6 by 311.8 points, and the page box is expected as
            // 623 by 311.
            string pdf = Encoding.ASCII.GetString((byte[])domena.GetData("pdf"));
            Assert.StartsWith("%PDF", pdf);
            Assert.Contains("/MediaBox [0 0 623 311]", pdf);
            Assert.Equal(new[] { "Firma Testowa" }, (string[])domena.GetData("firma"));
            Assert.True((bool)domena.GetData("ponownie"));
            AppDomain.Unload(domena);
        }

        /// <summary>
        /// Runs inside the other domain. As a static method it needs no target object carried
        /// across the domain boundary.
        /// </summary>
        private static void Koperta()
        {
            // Firma i zalogowany użytkownik, które program czyta z bazy przy starcie.
            foreach (var pole in new[] { typeof(global::SytaVo.App).GetField("_firma", BindingFlags.Static | BindingFlags.NonPublic),
                typeof(global::SytaVo.PS_Usr).GetField("_dusr", BindingFlags.Static | BindingFlags.NonPublic) })
                pole.SetValue(null, FormatterServices.GetUninitializedObject(pole.FieldType));

            var dane = new ds_koperta();
            dane.koperta.AddkopertaRow(1, "Pan", "Jan Nowak", "Nowak sp. z o.o.", "ul. Polna 1", "00-001 Warszawa");
            var wdr = new WdrKoperta(null, dane, "Firma Testowa");
            wdr.SetMainRaport("<Report xmlns=\"http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition\">"
                + "<Page><PageHeight>11cm</PageHeight><PageWidth>22cm</PageWidth></Page></Report>");

            AppDomain.CurrentDomain.SetData("pdf", wdr.ExportToPdf());
            // The second export is called and checked only for returning a non-null result.
            AppDomain.CurrentDomain.SetData("ponownie", wdr.ExportToPdf() != null);
            // dane.firma is expected to hold exactly the name given to the WdrKoperta constructor,
            // sent back as a string array.
            AppDomain.CurrentDomain.SetData("firma", Array.ConvertAll(dane.firma.Select(), r => (string)r["firma"]));
        }
    }
}
