using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Globalization;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using Microsoft.Reporting.WinForms;

namespace IReports
{
    /// <summary>
    /// Klasa drukowania raportów
    /// </summary>
    public class IReport : IDisposable
    {
        private PageSettings _pageSettings;
        private PrintDocument _printDocument;
        private LocalReport _report;

        /// <summary>
        /// Index of the next EMF page to draw; reset to 0 before each print so a second print
        /// starts from the first page.
        /// </summary>
        int m_currentPageIndex;
        /// <summary>
        /// One stream per rendered page, filled by CreateStream during Render and read in order by
        /// PrintPage.
        /// </summary>
        IList<Stream> m_streams;

        /// <summary>
        /// Ustawienia strony wydruku
        /// </summary>
        public PageSettings PageSettings
        {
            get { return _pageSettings; }
            set
            {
                _pageSettings = value;
                // Setting the property pushes the new settings onto the print document, so a later
                // Print uses them.
                onPageSettingsChange();
            }
        }

        /// <summary>
        /// dokument dla drukarki
        /// </summary>
        public PrintDocument PrintDocument
        {
            get
            {
                return _printDocument;
            }
            set
            {
                _printDocument = value;
                // Assigning null here creates a new PrintDocument for the default printer; an
                // unknown printer name throws at once.
                onPrinterNameChange();
            }
        }

        /// <summary>
        /// Raport
        /// </summary>
        public LocalReport Report
        {
            get
            {
                return _report;
            }
            set
            {
                _report = value;
            }
        }

        /// <summary>
        /// Uaktualnia ustawienia wydruku po zmianie drukarki
        /// </summary>
        private void onPrinterNameChange()
        {
            if (_printDocument == null)
            {
                _printDocument = new PrintDocument();
            }

            // An invalid printer with an empty name means no default printer exists, otherwise the
            // named printer was not found.
            if (!_printDocument.PrinterSettings.IsValid)
            {
                if (string.IsNullOrEmpty(_printDocument.PrinterSettings.PrinterName))
                {
                    throw (new Exception("Błąd: Nie znaleziono domyślnej drukarki."));
                }
                throw(new Exception("Błąd: Nie znaleziono drukarki '" + _printDocument.PrinterSettings.PrinterName + "'."));

            }
            onPageSettingsChange();
        }

        /// <summary>
        /// Uaktualnia ustawienia wydruku po zmianie ustawień strony
        /// </summary>
        private void onPageSettingsChange()
        {
            // Only when no settings were given are they taken from the report definition; if that
            // read fails, the print document keeps its own defaults.
            if (_pageSettings == null)
            {
                try
                {
                    // Throws when no definition is loaded yet, which the empty catch swallows.
                    ReportPageSettings pageSettings = _report.GetDefaultPageSettings();
                    _pageSettings = new PageSettings();
                    _pageSettings.Margins = pageSettings.Margins;
                    _pageSettings.PaperSize = pageSettings.PaperSize;
                    _pageSettings.Landscape = pageSettings.IsLandscape;
                }
                catch
                {
                    //ignors
                }

            }

            if (_pageSettings != null)
            {
                // Shares the same PageSettings instance, so later changes to it also reach the
                // print document.
                _printDocument.DefaultPageSettings = _pageSettings;
            }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="data">Dane do załadowania na raport</param>
        /// <param name="raport_file">raport (rdlc)</param>
        /// <param name="Nazwa">Nazwa raportu do wyświetlenia (wymagane do plików ze zsobów)</param>
        /// <param name="resource">Raport z plików zasobów</param>
        /// <param name="subreports">Raporty podrzędne dołączone do zasobów</param>
        public IReport(DataSet data, string raport_file, string Nazwa, bool resource = true, string[] subreports = null)
        {
            _report = new LocalReport();
            // Data goes in before the definition so that GetStreamFromResource can find the
            // caller's assembly through the first data source.
            LoadData(_report, data);
            LoadReport(_report, raport_file, Nazwa, resource, subreports);
            // Creates the print document and applies the report's page settings; throws here if no
            // usable printer exists.
            onPrinterNameChange();
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="dane">Dane do załadowania na raport</param>
        /// <param name="raport_file">raport (rdlc)</param>
        /// <param name="Nazwa">Nazwa raportu do wyświetlenia (wymagane do plików ze zsobów)</param>
        /// <param name="resource">Raport z plików zasobów</param>
        /// <param name="subreports">Raporty podrzędne dołączone do zasobów</param>
        public IReport(IEnumerable<DataSet> dane, string raport_file, string Nazwa, bool resource = true, string[] subreports = null)
        {
            _report = new LocalReport();
            foreach (DataSet data in dane)
            {
                // Each DataSet adds its tables and its own subreport handler, so table names must
                // differ across the sets.
                LoadData(_report, data);
            }
            LoadReport(_report, raport_file, Nazwa, resource, subreports);
            onPrinterNameChange();
        }

        // Routine to provide to the report renderer, in order to
        // save an image for each page of the report.
        private Stream CreateStream(string name,
          string fileNameExtension, Encoding encoding,
          string mimeType, bool willSeek)
        {
            Stream stream = new MemoryStream();
            // Streams stay open for printing and are closed only in Dispose.
            m_streams.Add(stream);
            return stream;
        }

        // Export the given report as an EMF (Enhanced Metafile) file.
        private void ExportToStreams()
        {
            // Ustawienie wielkości strony wydruku
            string deviceInfo =
              "<DeviceInfo>" +
              "<OutputFormat>EMF</OutputFormat>" +
              "<PageWidth>" + ((_pageSettings.Landscape ? _pageSettings.PaperSize.Height : _pageSettings.PaperSize.Width) / 100.0).ToString(CultureInfo.InvariantCulture) + "in</PageWidth>" +
              "<PageHeight>" + ((_pageSettings.Landscape ? _pageSettings.PaperSize.Width : _pageSettings.PaperSize.Height) / 100.0).ToString(CultureInfo.InvariantCulture) + "in</PageHeight>" +
              "<MarginTop>" + (_pageSettings.Margins.Top / 100.0).ToString(CultureInfo.InvariantCulture) + "in</MarginTop>" +
              "<MarginLeft>" + (_pageSettings.Margins.Left / 100.0).ToString(CultureInfo.InvariantCulture) + "in</MarginLeft>" +
              "<MarginRight>" + (_pageSettings.Margins.Right / 100.0).ToString(CultureInfo.InvariantCulture) + "in</MarginRight>" +
              "<MarginBottom>" + (_pageSettings.Margins.Bottom / 100.0).ToString(CultureInfo.InvariantCulture) + "in</MarginBottom>" +
              "</DeviceInfo>";

            m_streams = new List<Stream>();
            Warning[] warnings;

            // Calls CreateStream once per page, so m_streams ends with one EMF stream per page.
            _report.Render("Image", deviceInfo, CreateStream, out warnings);

            // Ustawienie pozycji wszystkich streemów na 0
            foreach (Stream stream in m_streams)
                stream.Position = 0;
        }

        // Handler for PrintPageEvents
        private void PrintPage(object sender, PrintPageEventArgs ev)
        {
            // The page images follow the order of m_streams, and the index is advanced after each
            // page.
            Metafile pageImage = new Metafile(m_streams[m_currentPageIndex]);

            // Adjust rectangular area with printer margins.
            Rectangle adjustedRect = new Rectangle(
                ev.PageBounds.Left - (int)ev.PageSettings.HardMarginX,
                ev.PageBounds.Top - (int)ev.PageSettings.HardMarginY,
                ev.PageBounds.Width,
                ev.PageBounds.Height);

            // Draw a white background for the report
            ev.Graphics.FillRectangle(Brushes.White, adjustedRect);

            // Draw the report content
            ev.Graphics.DrawImage(pageImage, adjustedRect);

            // Prepare for the next page. Make sure we haven't hit the end.
            m_currentPageIndex++;
            ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
        }

        private void PrintOnPrinter()
        {
            // Print must render first; without pages there is nothing to send.
            if (m_streams == null || m_streams.Count == 0)
            {
                throw new Exception("Błąd: Nie znaleziono strumienia wydruku");
            }

            // Rechecks the printer and reapplies page settings, since both may have changed after
            // construction.
            onPrinterNameChange();

            // Removing first keeps a single handler when Print is called more than once.
            _printDocument.PrintPage -= new PrintPageEventHandler(PrintPage);
            _printDocument.PrintPage += new PrintPageEventHandler(PrintPage);
            m_currentPageIndex = 0;
            _printDocument.Print();
        }

        /// <summary>
        /// Załaduj raport na obiekt
        /// </summary>
        /// <param name="report">Raport który bedzie modyfikowany</param>
        /// <param name="raport_file">raport (rdlc)</param>
        /// <param name="Nazwa">Nazwa raportu do wyświetlenia (wymagane do plików ze zsobów)</param>
        /// <param name="resource">Raport z plików zasobów</param>
        /// <param name="subreports">Raporty podrzędne dołączone do zasobów</param>
        public static void LoadReport(LocalReport report, string raport_file, string Nazwa, bool resource = true, string[] subreports = null)
        {
            if (resource)
            {
                // Definition and subreports load only when the resource is found; a missing name
                // is skipped silently.
                using (Stream rs = GetStreamFromResource(report, raport_file))
                {
                    if (rs != null) report.LoadReportDefinition(rs);
                }
                // Domyślnie pliki reportów podrzędnych powinny być umieszczane w tym samy katalogu zasobów co plik raportu głównego
                if (subreports != null && subreports.Length > 0)
                {
                    foreach (string subreport in subreports)
                    {
                        using (Stream rs = GetStreamFromResource(report, subreport))
                        {
                            // The subreport name is the second to last dot-separated part, so
                            // "App.Reports.Sub.rdlc" loads as "Sub".
                            if (rs != null) report.LoadSubreportDefinition(subreport.Split('.')[subreport.Split('.').Length - 2], rs);
                        }
                    }
                }
            }
            else
            {
                // A file path is read by the report itself; subreports are then looked up by that
                // report.
                report.ReportPath = raport_file;
            }
        }

        /// <summary>
        /// Pozyskaj stream do pliku w ramach Zasobów usatawionych w projekcie.
        /// </summary>
        /// <param name="report">Raport z którego uzyskamy informację o projekcie użytkownika, z którego ma pobrać zasoby (raporty) - nie jest wymagany</param>
        /// <param name="resource">Adres do pliku</param>
        public static Stream GetStreamFromResource(LocalReport report, string resource)
        {
            // The entry assembly is searched first; it is null when called from unmanaged hosts,
            // and this line then throws.
            System.Reflection.Assembly currentAssembly = System.Reflection.Assembly.GetEntryAssembly();
            if (currentAssembly.GetManifestResourceNames().Contains(resource)) return currentAssembly.GetManifestResourceStream(resource);

            if (report != null && report.DataSources.Count > 0)
            {
                // Falls back to the assembly that defines the type of the first data source's
                // value.
                currentAssembly = System.Reflection.Assembly.GetAssembly(report.DataSources[0].Value.GetType());
                if (currentAssembly.GetManifestResourceNames().Contains(resource)) return currentAssembly.GetManifestResourceStream(resource);
            }

            return null;
        }

        private static void AddData(ReportDataSourceCollection kolekcja, DataSet data)
        {
            foreach (DataTable d in data.Tables)
            {
                // The table name becomes the data source name, so it must match the dataset name
                // in the rdlc.
                ReportDataSource source = new ReportDataSource(d.TableName, d);
                kolekcja.Add(source);
            }
        }

        /// <summary>
        /// Załaduj dane na raport.
        /// </summary>
        /// <param name="report">Raport na którym będą ładowane dane</param>
        /// <param name="data">Dane, które będą ładowane na raport</param>
        public static void LoadData(LocalReport report, DataSet data)
        {
            AddData(report.DataSources, data);

            //obsługa subraportów (bez tego nie da rady dodać subraportu)
            report.SubreportProcessing += (sender, e) => AddData(e.DataSources, data);
        }

        /// <summary>
        /// Eksport raportu do pliku PDF
        /// </summary>
        /// <param name="data">Dane dla wydruku</param>
        /// <param name="raport_file">raport (rdlc)</param>
        /// <param name="Nazwa">Nazwa raportu do wyświetlenia (wymagane do plików ze zsobów)</param>
        /// <param name="resource">Raport z plików zasobów</param>
        /// <param name="subreports">Raporty podrzędne dołączone do zasobów</param>
        /// <returns>Plik PDF</returns>
        public static byte[] ExportToPDF(DataSet data, string raport_file, string Nazwa, bool resource = true, string[] subreports = null)
        {
            string mimeType, encoding, filenameExtension;
            string[] streamids;
            Warning[] warnings;

            // A ReportViewer supplies the LocalReport; page size comes from the definition because
            // no device info is passed.
            ReportViewer viewer = new ReportViewer { ProcessingMode = ProcessingMode.Local };

            LoadData(viewer.LocalReport, data);
            LoadReport(viewer.LocalReport, raport_file, Nazwa, resource, subreports);

            byte[] bytes = viewer.LocalReport.Render("PDF", null, out mimeType, out encoding, out filenameExtension, out streamids, out warnings);

            viewer.Dispose();

            return bytes;
        }

        /// <summary>
        /// Eksport raportu do pliku PDF
        /// </summary>
        /// <param name="data">Dane dla wydruku</param>
        /// <param name="raport_file">raport (rdlc)</param>
        /// <param name="Nazwa">Nazwa raportu do wyświetlenia (wymagane do plików ze zsobów)</param>
        /// <param name="resource">Raport z plików zasobów</param>
        /// <param name="subreports">Raporty podrzędne dołączone do zasobów</param>
        /// <returns>Plik PDF</returns>
        public static byte[] ExportToPDF(IEnumerable<DataSet> data, string raport_file, string Nazwa, bool resource = true, string[] subreports = null)
        {
            string mimeType, encoding, filenameExtension;
            string[] streamids;
            Warning[] warnings;

            ReportViewer viewer = new ReportViewer { ProcessingMode = ProcessingMode.Local };

            foreach (DataSet d in data)
                LoadData(viewer.LocalReport, d);

            LoadReport(viewer.LocalReport, raport_file, Nazwa, resource, subreports);

            // This overload returns without disposing the viewer.
            return viewer.LocalReport.Render("PDF", null, out mimeType, out encoding, out filenameExtension, out streamids, out warnings);
        }

        /// <summary>
        /// Rozpoczyna drukowanie
        /// </summary>
        public void Print()
        {
            // Render must run before printing because PrintOnPrinter needs the streams.
            ExportToStreams();
            PrintOnPrinter();
        }

        /// <summary>
        /// Zwalnia pamięć
        /// </summary>
        public void Dispose()
        {
            // Safe to call again, since every field is set to null after release.
            if (m_streams != null)
            {
                foreach (Stream stream in m_streams)
                    stream.Close();
                m_streams = null;
            }

            if (_report != null)
            {
                _report.Dispose();
                _report = null;
            }
            if (_printDocument != null)
            {
                _printDocument.Dispose();
                _printDocument = null;
            }

            _pageSettings = null;
        }
    }
}
