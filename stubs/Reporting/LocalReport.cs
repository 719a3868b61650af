// Stand-in for Microsoft.Reporting.WinForms.LocalReport (Microsoft ReportViewer), which no package
// registry serves. Only the members that IReports.IReport calls. It reads the page settings of the
// report definition (.rdlc), but it is no renderer: Render gives one blank page of that size.
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);

    public delegate void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e);

    public class SubreportProcessingEventArgs : EventArgs
    {
        private readonly ReportDataSourceCollection _dataSources = new ReportDataSourceCollection();
        public ReportDataSourceCollection DataSources { get { return _dataSources; } }
    }

    public sealed class Warning { }

    public sealed class ReportPageSettings
    {
        public Margins Margins { get; internal set; }
        public PaperSize PaperSize { get; internal set; }
        public bool IsLandscape { get; internal set; }
    }

    public class LocalReport : IDisposable
    {
        private XDocument _definition;
        private readonly ReportDataSourceCollection _dataSources = new ReportDataSourceCollection();
        private readonly Dictionary<string, XDocument> _subreports = new Dictionary<string, XDocument>();

        /// <summary>
        /// Never raised in this stub, so subreports receive no data through this event.
        /// ReportViewer's LocalReport raises it for each subreport instance it processes.
        /// </summary>
        public event SubreportProcessingEventHandler SubreportProcessing;

        public ReportDataSourceCollection DataSources { get { return _dataSources; } }

        /// <summary>Path of the .rdlc file; read when the definition is first needed.</summary>
        public string ReportPath { get; set; }

        public void LoadReportDefinition(Stream stream)
        {
            _definition = XDocument.Load(stream);
        }

        public void LoadSubreportDefinition(string reportName, Stream stream)
        {
            _subreports[reportName] = XDocument.Load(stream);
        }

        private XDocument Definition
        {
            get
            {
                if (_definition == null && !string.IsNullOrEmpty(ReportPath)) _definition = XDocument.Load(ReportPath);
                if (_definition == null) throw new InvalidOperationException("The report definition has not been specified.");
                return _definition;
            }
        }

        /// <summary>Page size and margins of the definition, in hundredths of an inch.</summary>
        public ReportPageSettings GetDefaultPageSettings()
        {
            XDocument d = Definition;
            int width = Size(d, "PageWidth", 850), height = Size(d, "PageHeight", 1100);
            return new ReportPageSettings
            {
                PaperSize = new PaperSize("Custom", width, height),
                Margins = new Margins(Size(d, "LeftMargin", 0), Size(d, "RightMargin", 0), Size(d, "TopMargin", 0), Size(d, "BottomMargin", 0)),
                IsLandscape = width > height
            };
        }

        private static int Size(XDocument d, string name, int none)
        {
            XElement e = d.Descendants().FirstOrDefault(x => x.Name.LocalName == name);
            return e == null ? none : Size(e.Value, none);
        }

        /// <summary>An RDL size ("21cm", "0.5in", "10mm", "72pt") in hundredths of an inch.</summary>
        private static int Size(string value, int none)
        {
            if (string.IsNullOrEmpty(value)) return none;
            value = value.Trim();
            string unit = value.Length > 2 ? value.Substring(value.Length - 2) : "in";
            double n;
            if (!double.TryParse(value.Substring(0, value.Length - 2), NumberStyles.Float, CultureInfo.InvariantCulture, out n)) return none;
            double perInch = unit == "cm" ? 2.54 : unit == "mm" ? 25.4 : unit == "pt" ? 72 : unit == "pc" ? 6 : 1;
            return (int)Math.Round(n * 100 / perInch);
        }

        private static string DeviceValue(string deviceInfo, string name)
        {
            return string.IsNullOrEmpty(deviceInfo) ? null : XElement.Parse(deviceInfo).Elements(name).Select(e => e.Value).FirstOrDefault();
        }

        /// <summary>Renders the "Image" (EMF) format: one blank page per stream from the callback.</summary>
        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            // The format argument and any OutputFormat device setting are ignored, so this always
            // writes one EMF page through a single callback stream. ReportViewer's Image renderer
            // defaults to TIFF and asks the callback for a stream per page.
            ReportPageSettings ps = GetDefaultPageSettings();
            int width = Size(DeviceValue(deviceInfo, "PageWidth"), ps.PaperSize.Width);
            int height = Size(DeviceValue(deviceInfo, "PageHeight"), ps.PaperSize.Height);
            byte[] page = BlankEmf(width, height);
            createStream("Page1", "emf", null, "image/x-emf", true).Write(page, 0, page.Length);
            warnings = new Warning[0];
        }

        /// <summary>Renders the "PDF" format: one blank page.</summary>
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            // Returns a PDF whatever format names and reports application/pdf and pdf.
            // ReportViewer instead renders the requested format, such as Excel or Word, and sets
            // mimeType and fileNameExtension to match it.
            ReportPageSettings ps = GetDefaultPageSettings();
            int width = Size(DeviceValue(deviceInfo, "PageWidth"), ps.PaperSize.Width);
            int height = Size(DeviceValue(deviceInfo, "PageHeight"), ps.PaperSize.Height);
            mimeType = "application/pdf";
            encoding = null;
            fileNameExtension = "pdf";
            streams = new string[0];
            warnings = new Warning[0];
            return BlankPdf(width * 72 / 100, height * 72 / 100);
        }

        private static byte[] BlankPdf(int width, int height)
        {
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + width + " " + height + "] >>"
            };
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int o in offsets) pdf.Append(o.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        /// <summary>An enhanced metafile holding only its header and end record.</summary>
        private static byte[] BlankEmf(int width, int height)
        {
            int w = width * 96 / 100, h = height * 96 / 100;                 // pixels at 96 dpi
            int wmm = (int)(width * 0.254), hmm = (int)(height * 0.254);       // millimetres
            MemoryStream ms = new MemoryStream();
            BinaryWriter b = new BinaryWriter(ms);
            b.Write(1); b.Write(88);                                            // EMR_HEADER
            b.Write(0); b.Write(0); b.Write(w - 1); b.Write(h - 1);             // bounds
            b.Write(0); b.Write(0); b.Write(wmm * 100); b.Write(hmm * 100);     // frame, 0.01 mm
            b.Write(0x464D4520); b.Write(0x10000); b.Write(108); b.Write(2);    // signature, version, bytes, records
            b.Write((short)1); b.Write((short)0); b.Write(0); b.Write(0); b.Write(0);
            b.Write(w); b.Write(h); b.Write(wmm); b.Write(hmm);                 // device, millimeters
            b.Write(14); b.Write(20); b.Write(0); b.Write(16); b.Write(20);      // EMR_EOF
            b.Flush();
            return ms.ToArray();
        }

        public void Dispose()
        {
            _definition = null;
            _subreports.Clear();
        }
    }
}
