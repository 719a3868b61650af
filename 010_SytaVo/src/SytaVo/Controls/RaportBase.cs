/*
 * Builds, shows, prints and exports report layouts in a WinForms application, and builds the
 * context menus through which the user picks a layout and an action. A subclass supplies the data
 * (DataSet), the layout (Raport), subreports and capability flags. Show, Print and ExportToPdf
 * each run PrepareRaport once per instance, tracked by IsDataLoaded. They then extract subreports
 * when SetMainRaport has written the main layout to a file, and pass the DataSet plus a new header
 * dataset to the IReport layer. The menu-building Drukuj overloads may load stored layout rows
 * through Gettttt and turn each row into a PrintToolStripMenuItemLevel1 with preview, PDF and
 * e-mail children. The static click handlers read the report, row and form stored on the clicked
 * item, call SetMainRaport when needed, and then Print, Show or ExportToPdf.
 */
using IReports;
using Microsoft.Reporting.WinForms;
using SytaVo.Items;
using SytaVo.Peryferia;
using SytaVo.Properties;
using SytaVo.SQL;
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SytaVo.Controls
{
    /// <summary>
    /// Abstrakcyjny obiekt reprezentujący Raport.
    /// </summary>
    public abstract class RaportBase
    {
        /// <summary>
        /// Holds the owning main window resolved by the constructor; it stays null when neither the
        /// form nor its MdiParent is an OknoGlowneForm.
        /// </summary>
        protected OknoGlowneForm _okno;
        /// <summary>
        /// True while Raport names an embedded resource. SetMainRaport sets it to false, after
        /// which Raport is a file path under RaportPatch and PrepareSubreports must copy the
        /// subreports next to it.
        /// </summary>
        protected bool _resource = true;
        /// <summary>
        /// Empty until SetMainRaport stores the path of the temporary layout file; the base Raport
        /// getter returns this value.
        /// </summary>
        protected string _raport = "";

        public static string RaportPatch
        {
            // This is the per-user local application data folder that WinForms derives for the
            // running application; the temporary main layout and the extracted subreports are
            // written here.
            get { return Application.LocalUserAppDataPath; }
        }

        public static string RaportExtension
        {
            get { return ".rdlc"; }
        }

        public static string CreateRaportPatch(string fileName)
        {
            // Combines the folder and the name, then forces the .rdlc extension. For example,
            // "Faktura.xyz" becomes "<RaportPatch>\Faktura.rdlc", and a name without an extension
            // simply gains ".rdlc".
            return Path.ChangeExtension(Path.Combine(RaportPatch, fileName), RaportExtension);
        }

        /// <summary>
        /// Domyślny formularz raportu. Jeżeli formularz przekazany do konstruktora
        /// nie jest OknoGlowneForm, używany jest jego MdiParent.
        /// </summary>
        public OknoGlowneForm Okno
        {
            get { return _okno; }        
        }

        /// <summary>
        /// Nazwa raportu, nie może być pusta.
        /// </summary>
        public virtual string Nazwa
        {
            get { return ""; }            
        }

        public virtual string Wersja
        {
            get { return ""; }
        }

        /// <summary>
        /// Zasób, z którego ma być pobrany raport (rdlc).
        /// </summary>
        public virtual string Raport
        {
            get { return _raport; }
        }

        /// <summary>
        /// Zasoby podraportów, z których mają być pobrane podraporty (rdlc).
        /// </summary>
        public virtual string[] SubRaports
        {
            // The base returns an empty array, so PrepareSubreports writes nothing unless a
            // subclass lists resource names here.
            get { return new string[0]; }
        }

        /// <summary>
        /// Źródło danych, na którym raport powinien pracować.
        /// </summary>
        public virtual DataSet DataSet { get; set; }
        /// <summary>
        /// Zwraca obiekt SQL z plików SQL.Structures, która odpowiada danym
        /// przechowywanym aktualnie w DataSet, jeżeli taki obiekt nie istnieje
        /// zwracane jest SytaVo.SQL.Obiekt.Unknown.
        /// </summary>
        public virtual SytaVo.SQL.Obiekt Obiekt
        {
            // The base reports Unknown. The value is cast to long as the object key in Gettttt and
            // compared with 0 in the PDF export handler.
            get { return Obiekt.Unknown; }
        }

        /// <summary>
        /// Ustala rodzaj dokumentu jeżeli jest on dokumentem
        /// </summary>
        public long Rodzaj_id { get; set; }

        /// <summary>
        /// Podczas Prepare obiekt może przerwać porces wydruku ustawiając tą właściwość na true.
        /// </summary>
        public bool Canceled { get; set; }

        /// <summary>
        /// Zdarzenie to jest wywoływane zaraz na początku metody Prepare. Umożliwia to nadpisanie procesu 
        /// produkowania tego obiektu i wstrzyknięcia jakieś swoich danych i działania. 
        /// </summary>
        public event CancelEventHandler BeforePrepare;

        /// <summary>
        /// Określa, czy raport jest raportem systemowym.
        /// </summary>
        public bool CzySystem { get; set; } = true;

        /// <summary>
        /// The first entry becomes the recipient of the plain "Wyslij jako PDF" item. With more
        /// than one entry, each entry also gets its own child item, labelled with its HeaderText.
        /// </summary>
        public List<EmailClass> ExportPDFMailTo { get; private set; } = new List<EmailClass>();

        /// <summary>
        /// Konstruktor bazowy klasy RaportBase.
        /// </summary>
        /// <param name="okno">Formularz inicjujący.</param>
        public RaportBase(Form okno)
        {
            // A null form leaves _okno null. A main window is accepted directly; otherwise the MDI
            // parent of a child form is used if it is a main window.
            if (okno != null)
            {
                if (okno is OknoGlowneForm)
                    _okno = (OknoGlowneForm)okno;

                if (_okno == null && okno.MdiParent is OknoGlowneForm)
                    _okno = (OknoGlowneForm)okno.MdiParent;
            }
        }

        /// <summary>
        /// Konstruktor bazowy klasy RaportBase.
        /// </summary>
        /// <param name="okno">Formularz inicjujący.</param>
        ///<param name="rodzaj_id">Rodzaj dokumentu.</param>
        public RaportBase(Form okno, long rodzaj_id)
            : this(okno)
        {
            this.Rodzaj_id = rodzaj_id;
        }

        /// <summary>
        /// Tworzy plik tymczasowy raportu głównego i ustawia go jako raport domyślny
        /// </summary>
        /// <param name="raport"></param>
        public void SetMainRaport(string raport)
        {
            // The file name is fixed, so each call overwrites the layout written by the previous
            // call. The argument is the layout text itself, not a path. Show, Print and
            // ExportToPdf later read this file because _resource is now false.
            var patch = CreateRaportPatch("tmp.rdlc");
            File.WriteAllText(patch, raport);
            _raport = patch;
            _resource = false;
        }

        /// <summary>
        /// Metoda wykonywana bezpośrednio przed wyświetleniem raportu.
        /// </summary>
        public virtual void PrepareRaport()
        {
            // Overrides that load data should call this base method, otherwise BeforePrepare is
            // never raised and handlers cannot cancel.
            if (BeforePrepare != null)
            {
                var e = new CancelEventArgs();
                BeforePrepare(this, e);
                // OR-ing keeps a cancellation set earlier by a subclass or by a previous handler;
                // once true, IsReadyToShow returns false for this instance.
                Canceled |= e.Cancel;
            }
        }

        /// <summary>
        /// Metoda wykonywana bezpośrednio przed wywołaniem metody Show,
        /// odpowiedzialna za przygotowanie plików podraportów, gdy raport
        /// główny nie jest pobierany z zasobów.
        /// </summary>
        protected virtual void PrepareSubreports()
        {
            // Resource-based layouts return here. Only a layout written to a file needs its
            // subreports copied into the same folder as that file.
            if (_resource)
                return;

            foreach (var s in SubRaports)
            {
                App.Debug("Ładuję podraport '" + s + "'", null, DebugLevel.Info);

                // The last two dot-separated parts of the resource name form the file name. For
                // example, "A.B.Podraport.rdlc" is written as "Podraport.rdlc" in RaportPatch.
                // Each name therefore needs at least one dot.
                var parts = s.Split('.');

                using (var stream = GetReportsStreamFromResource(s))
                {
                    // Resources that cannot be found yield a null stream and are skipped without
                    // an error.
                    if (stream != null)
                    {
                        using (var reader = new StreamReader(stream))
                        {
                            File.WriteAllText(CreateRaportPatch(parts[parts.Length - 2] + "." + parts[parts.Length - 1]), reader.ReadToEnd());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Overridable lookup of subreport streams; the base delegates to IReport with a null first
        /// argument.
        /// </summary>
        protected virtual Stream GetReportsStreamFromResource(string resource)
        {
            return IReport.GetStreamFromResource(null, resource);
        }

        /// <summary>
        /// Metoda wyszukane go na przeciążanie ale wychwycenie Canceled zrobione.
        /// </summary>
        /// <returns>bool</returns>
        public virtual bool IsReadyToShow()
        {
            // The base only honours Canceled; overrides can add their own readiness checks and
            // should keep this one.
            return !Canceled;
        }

        /// <summary>
        /// Subclasses may set this to true themselves so that Show, Print and ExportToPdf skip
        /// PrepareRaport.
        /// </summary>
        public virtual bool IsDataLoaded { get; protected set; }

        /// <summary>
        /// Metoda wyświetla raport w aktualnym formularzu obiektu.
        /// </summary>
        public virtual void Show()
        {
            // PrepareRaport runs only on the first Show, Print or ExportToPdf of an instance;
            // later calls reuse whatever data and Canceled state it left.
            if (!IsDataLoaded)
            {
                PrepareRaport();
                IsDataLoaded = true;
            }

            try
            {
                // Show and Print use _okno without a null check. If the constructor found no
                // OknoGlowneForm, the NullReferenceException lands in the catch and is reported
                // over the main window. ExportToPdf checks for null and can therefore run without
                // a main window.
                _okno.Cursor = Cursors.WaitCursor;
                PrepareSubreports();
                // When the report is not ready, no form opens and no error is reported; the cursor
                // is simply restored.
                if (IsReadyToShow())
                {
                    // The viewer gets two data sources: the report's own DataSet and the header
                    // dataset with program, user and company fields.
                    _okno.Show_frm_raport(new[] { DataSet, PrepareDsWydruki() }, Raport, Nazwa, _resource, SubRaports);
                }
                _okno.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                if (_okno != null)
                    _okno.Cursor = Cursors.Default;
                App.OnError(_okno ?? App.OknoGlowne, "generowania raportu", e);
            }
        }

        /// <summary>
        /// Returns false only when an exception was caught. A cancelled report returns true without
        /// printing.
        /// </summary>
        public virtual bool Print(int copies, string printer_name = null)
        {
            if (!IsDataLoaded)
            {
                PrepareRaport();
                IsDataLoaded = true;
            }
            try
            {
                _okno.Cursor = Cursors.WaitCursor;
                PrepareSubreports();
                if (IsReadyToShow())
                {
                    // The IReport is disposed right after printing; the header data is loaded into
                    // its report a second time from another new dataset.
                    using (var report = new IReport(new[] { DataSet, PrepareDsWydruki() }, Raport, Nazwa, _resource, SubRaports))
                    {
                        IReport.LoadData(report.Report, PrepareDsWydruki());
                        // A null or empty printer name keeps the printer that PrintDocument
                        // already has.
                        if (!string.IsNullOrEmpty(printer_name))
                        {
                            report.PrintDocument.PrinterSettings.PrinterName = printer_name;
                        }
                        // The count is cast to short, so values above short.MaxValue do not
                        // survive the cast; the menu limits copies to row.Ilosc + 5 or 1.
                        report.PrintDocument.PrinterSettings.Copies = (short)copies;
                        report.Print();
                    }
                }
                _okno.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                if (_okno != null)
                    _okno.Cursor = Cursors.Default;
                App.OnError(_okno ?? App.OknoGlowne, "generowania raportu", e);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Metoda tworzy dataset do wydruków z danymi nagłówkowymi
        /// </summary>
        /// <returns></returns>
        public static ds_wydruki PrepareDsWydruki()
        {
            // Builds a new dataset with exactly one header row on every call. The first column's
            // text depends on the license flag: with CzyBiuroRach it includes the license name and
            // NIP, otherwise a plain footer with the version.
            App.Debug("Przygotowuje dataset z danymi nagłówkowymi", null, DebugLevel.Info);

            var wydruki = new ds_wydruki();
            if (App.License.CzyBiuroRach)
            {
                wydruki.wydruk.AddwydrukRow(
                "sBiznes " + App.Wersja + " LICENCJA: " + App.License.Nazwa + " Nip:" + App.License.NIP
                , "sBiznes"
                , ""
                , PS_Usr.Nazwa
                , App.Firma.Nazwa
                , App.Firma.Miejscowosc
                , App.Firma.Adres_pelny
                , App.Firma.Nip);
            }
            else
            {
                wydruki.wydruk.AddwydrukRow(
                "Wydruk wykonany z systemu  sBiznes  " + App.Wersja
                , "sBiznes"
                , ""
                , PS_Usr.Nazwa
                , App.Firma.Nazwa
                , App.Firma.Miejscowosc
                , App.Firma.Adres_pelny
                , App.Firma.Nip);
            }
            return wydruki;
        }

        /// <summary>
        /// An empty name hides the PDF and e-mail items in the own-submenu menu; the same name is
        /// cleaned and used for saved and e-mailed PDF files.
        /// </summary>
        public virtual string ExportDefaultFileName => "";

        /// <summary>
        /// Metoda eksportuje raport do PDF.
        /// </summary>
        public virtual byte[] ExportToPdf()
        {
            // Stays null when the report is cancelled or not ready, or when an exception is
            // caught. Callers treat null as "nothing to save or send".
            byte[] res = null;

            if (!IsDataLoaded)
            {
                PrepareRaport();
                IsDataLoaded = true;
            }

            try
            {
                // Unlike Show and Print, every cursor change is guarded, so export works for a
                // report built without a main window.
                if (_okno != null)
                {
                    _okno.Cursor = Cursors.WaitCursor;
                }
                PrepareSubreports();
                if (IsReadyToShow())
                {
                    res = IReport.ExportToPDF(new[] { DataSet, PrepareDsWydruki() }, Raport, Nazwa, _resource, SubRaports);
                }

                if (_okno != null)
                {
                    _okno.Cursor = Cursors.Default;
                }
            }
            catch (Exception e)
            {
                if (_okno != null)
                {
                    _okno.Cursor = Cursors.Default;
                }
                // Errors are reported over the main window, or over App.OknoGlowne when none was
                // resolved, and the method then returns null.
                App.OnError(_okno ?? App.OknoGlowne, "eksportu raportu", e);
            }
            return res;
        }

        /// <summary>
        /// Zwraca informację o tym czy raport wspiera podgląd tekstowy
        /// </summary>
        public virtual bool SupportTekstowo
        {
            // While this stays false, the click handlers fall through to the normal preview and
            // print paths even for a text-view row.
            get { return false; }
        }
        /// <summary>
        /// Metoda odpowiada za wyświetlenie raportu w podglądzie tekstowym
        /// </summary>
        public virtual void ShowTekstowo()
        {
            // Reached only when called directly, because the menu handlers call it only when
            // SupportTekstowo is true.
            MessageBox.Show("Raport nie obsługuje podglądu tekstowego !", Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// Metoda odpowiada za wydruk tekstowy raportu
        /// </summary>
        public virtual void PrintTekstowo()
        {
            MessageBox.Show("Raport nie obsługuje wydruku tekstowego !", Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }



        /// <summary>
        /// Zwraca informację o tym czy raport wspiera wydruk na drukarce fiskalnej
        /// </summary>
        public virtual bool SupportDF
        {
            // While this stays false, a fiscal-printer row is handled by the normal Print path.
            get { return false; }
        }
        /// <summary>
        /// Metoda odpowiada za wydruk raportu na drukarce fiskalnej
        /// </summary>
        public virtual void PrintDF()
        {
            MessageBox.Show("Raport nie obsługuje wydruku na drukarce fiskalnej !", Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }


        /// <summary>
        /// Groups table rows into fiscal printer commands. Each run of consecutive rows with the
        /// same symbol becomes one SendStringCommand operation, whose lines are the values of the
        /// line column. The operation is executed as soon as the symbol changes.
        /// </summary>
        protected virtual void PrintDFBase(DataTable dt, string symbolColumnName = "", string lineColumnName = "")
        {
            DataColumn colSymbol = null;
            DataColumn colLine = null;

            // An explicit column name wins. Otherwise the first column is the symbol column only
            // when the table has at least two columns; a single-column table has no symbol column.
            if (!string.IsNullOrEmpty(symbolColumnName))
            {
                colSymbol = dt.Columns[symbolColumnName];
            }
            else if (dt.Columns.Count > 1)
            {
                colSymbol = dt.Columns[0];
            }

            // The default line column is the second column. With a single column, that column
            // serves as the line column, so for columns (Symbol, Linia) the defaults are Symbol
            // and Linia.
            if (!string.IsNullOrEmpty(lineColumnName))
            {
                colLine = dt.Columns[lineColumnName];
            }
            else if (dt.Columns.Count > 1)
            {
                colLine = dt.Columns[1];
            }
            else
            {
                colLine = dt.Columns[0];
            }

            var operations = new List<DrukarkaFiskalnaOperacja>();

            var lastSymbol = "";
            var lastOperacja = new List<string>();
            // Without a symbol column, all rows go into one operation with an empty symbol.
            if (colSymbol != null)
            {
                foreach (DataRow item in dt.Rows)
                {
                    // An empty symbol is replaced by the next row's value. Rows with an empty
                    // symbol at the start therefore join the following group instead of forming
                    // their own.
                    if (lastSymbol == "")
                    {
                        lastSymbol = item[colSymbol].ToString();
                    }

                    // Example: symbols A, A, B. At the B row, A's two lines are sent, and the list
                    // restarts for B.
                    if (lastSymbol != item[colSymbol].ToString())
                    {
                        if (lastOperacja != null)
                        {
                            var operacja = new DrukarkaFiskalnaOperacja(DrukarkaFiskalnaOperacjaTyp.SendStringCommand, lastOperacja);
                            operacja.Symbol = lastSymbol;
                            operations.Add(operacja);
                            Stanowisko.DrukarkaFiskalna.WykonajOperacje(operacja);
                        }
                        lastSymbol = item[colSymbol].ToString();
                        lastOperacja = new List<string>();
                    }
                    // The current row's line is added after any flush, so it belongs to the group
                    // that starts at this row.
                    lastOperacja.Add(item[colLine].ToString());
                }
            }
            else
            {
                foreach (DataRow item in dt.Rows)
                {
                    lastOperacja.Add(item[colLine].ToString());
                }
                lastSymbol = "";
            }

            {
                // Sends the last group, or the single group without a symbol column. This runs
                // even for a table with no rows, then with an empty list of lines.
                var operacja = new DrukarkaFiskalnaOperacja(DrukarkaFiskalnaOperacjaTyp.SendStringCommand, lastOperacja);
                operacja.Symbol = lastSymbol;
                operations.Add(operacja);
                Stanowisko.DrukarkaFiskalna.WykonajOperacje(operacja);
            }
        }



        /// <summary>
        /// When true, a Raport-type menu is built with a custom submenu, and CreateOwnSubMenu items
        /// are appended to rows with a positive id.
        /// </summary>
        public virtual bool HasOwnSubMenu { get { return false; } }

        /// <summary>
        /// The data argument is the layout row for menu rows and null for the own-submenu menu.
        /// </summary>
        public virtual PrintToolStripMenuItemLevel2[] CreateOwnSubMenu(Form form, WdrDokObiekt data)
        {
            return new PrintToolStripMenuItemLevel2[0];
        }

        /// <summary>
        /// Event-handler-shaped entry that only shows the preview.
        /// </summary>
        public static void Drukuj(object sender, EventArgs e, RaportBase wdr)
        {
            wdr.Show();
        }

        /// <summary>
        /// Returns the menu that was shown, or null when the report was shown directly or an
        /// exception was swallowed.
        /// </summary>
        public static ContextMenuStrip Drukuj(Form form, object sender, EventArgs e, eBiznesRaport wdr, bool czy_multi = false, params RaportBase[] wdrs)
        {
            // Raport-type reports do not query stored layouts; they either show directly or offer
            // their own submenu.
            if (wdr.Typ == eBiznesRaport.TypEnum.Raport)
            {
                if (wdr.HasOwnSubMenu)
                {
                    var contextMenu = new ContextMenuStrip();

                    // This item has no layout row. reportMainItemClick needs a row, so clicking
                    // the top item does nothing; the preview child shows the built-in layout.
                    var printWdrView = new PrintToolStripMenuItemLevel1(wdr, null, true)
                    {
                        Text = wdr.Nazwa,
                        Font = new Font("Tahoma", 10F, FontStyle.Regular),
                        ShowCopies = false
                    };
                    printWdrView.Click += reportMainItemClick;

                    //podgląd
                    var printWdrPreview = new PrintToolStripMenuItemLevel2(wdr, null, true, null)
                    {
                        Text = "Podgląd"
                    };
                    printWdrPreview.Click += reportPreviewClick;
                    printWdrView.DropDownItems.Add(printWdrPreview);

                    // PDF export and e-mail items appear only when the report provides a default
                    // file name.
                    if (!string.IsNullOrEmpty(wdr.ExportDefaultFileName))
                    {
                        //export do pdf
                        var printWdrExportPdf = new PrintToolStripMenuItemLevel2(wdr, null, true, form)
                        {
                            Text = "Export do PDF"
                        };
                        printWdrExportPdf.Click += reportExportPdfClick;
                        printWdrView.DropDownItems.Add(printWdrExportPdf);

                        //wysyłka na mail
                        var printWdrExportPdfEmail1 = new PrintToolStripMenuItemLevel2(wdr, null, true, form, wdr.ExportPDFMailTo.Count > 0 ? wdr.ExportPDFMailTo[0] : null)
                        {
                            Text = "Wyslij jako PDF"
                        };
                        printWdrExportPdfEmail1.Click += reportSendPdfByEmailClick;
                        // The parent item is still clickable and uses the first address; the
                        // children repeat every address, including the first.
                        if (wdr.ExportPDFMailTo.Count > 1)
                        {
                            foreach (var item in wdr.ExportPDFMailTo)
                            {
                                var printWdrExportPdfEmail2 = new PrintToolStripMenuItemLevel2(wdr, null, true, form, item)
                                {
                                    Text = item.HeaderText
                                };
                                printWdrExportPdfEmail2.Click += reportSendPdfByEmailClick;
                                printWdrExportPdfEmail1.DropDownItems.Add(printWdrExportPdfEmail2);
                            }
                        }

                        printWdrView.DropDownItems.Add(printWdrExportPdfEmail1);
                    }

                    // A null row is passed because this menu is not tied to a stored layout.
                    foreach (var item in wdr.CreateOwnSubMenu(form, null))
                    {
                        printWdrView.DropDownItems.Add(item);
                    }
                    contextMenu.Items.Add(printWdrView);

                    contextMenu.Renderer = VisualSettings.GetTopMenuStripItemRenderrer();
                    // The menu is positioned by BaseForm relative to the clicked control and
                    // returned so callers can keep a reference to it.
                    contextMenu.Show(BaseForm.GetPrintContextMenuShowPoint(form, sender, contextMenu));
                    return contextMenu;
                }
                else
                {
                    // Without a custom submenu, the preview opens immediately.
                    wdr.Show();
                    return null;
                }
            }
            else
            {
                try
                {
                    // Document and magazine types load the stored layouts for this object and
                    // document kind.
                    var lst = Gettttt(wdr);
                    // With no stored layouts and no extra reports, the preview opens at once as a
                    // system report. If Gettttt returned null, lst.Count throws here, and the
                    // empty catch below leaves the method returning null.
                    if (lst.Count < 1 && wdrs.Length < 1)
                    {
                        wdr.CzySystem = true;
                        wdr.Show();
                    }
                    else
                    {

                        var contextMenu = new ContextMenuStrip();
                        // Stored layouts are added as non-system entries, so clicking them loads
                        // their own layout through SetMainRaport.
                        if (lst.Count > 0)
                        {
                            foreach (var item in lst)
                            {
                                contextMenu.Items.Add(CreatePrintMenuItem(form, wdr, item, false, czy_multi));
                            }
                        }
                        else
                        {
                            // The fallback entry has id 0, so it gets no copies counter and no PDF
                            // items.
                            contextMenu.Items.Add(CreatePrintMenuItem(form, wdr, new WdrDokObiekt(0, wdr.Raport, wdr.Nazwa, "", true), true, czy_multi));
                        }
                        // Each extra report gets one system entry built from its own Raport and
                        // Nazwa, without multi-copy limits.
                        foreach (var item in wdrs)
                        {
                            contextMenu.Items.Add(CreatePrintMenuItem(form, item, new WdrDokObiekt(0, item.Raport, item.Nazwa, "", true), true, false));
                        }
                        contextMenu.Renderer = VisualSettings.GetTopMenuStripItemRenderrer();
                        contextMenu.Show(BaseForm.GetPrintContextMenuShowPoint(form, sender, contextMenu));
                        return contextMenu;
                    }
                }
                catch (Exception) { }

                return null;
            }
        }

        /// <summary>
        /// Builds one menu for several reports. Each report contributes its stored layouts, or a
        /// single fallback entry; the menu is shown but not returned.
        /// </summary>
        public static void Drukuj(Form form, object sender, EventArgs e, params RaportBase[] wdr)
        {
            var contextMenu = new ContextMenuStrip();

            foreach (var item in wdr)
            {
                List<WdrDokObiekt> lst = null;
                //raporty systemowe par z danym systemem
                if (item is eBiznesRaport)
                {
                    // Rows loaded for an eBiznesRaport are forced to non-system, so their click
                    // writes the row's layout to the temporary file.
                    lst = Gettttt(item as eBiznesRaport);
                    if (lst != null)
                        foreach (var itt in lst) itt.Czy_system = false;
                }

                // A failed query returns null; the report still gets its fallback entry in that
                // case.
                if (lst == null) lst = new List<WdrDokObiekt>();

                if (lst.Count < 1)
                {
                    lst.Add(new WdrDokObiekt(0, item.Raport, item.Nazwa, "", true));
                }



                foreach (var itt in lst)
                {
                    // The entry's own Czy_system flag is used here, unlike the eBiznesRaport
                    // overload, which passes a fixed value.
                    contextMenu.Items.Add(CreatePrintMenuItem(form, item, itt, itt.Czy_system, false));
                }
            }
            contextMenu.Renderer = VisualSettings.GetTopMenuStripItemRenderrer();
            contextMenu.Show(BaseForm.GetPrintContextMenuShowPoint(form, sender, contextMenu));
        }



        /// <summary>
        /// Returns the stored layout rows for the report's object, document kind and type, or null
        /// after logging when the query or parsing throws.
        /// </summary>
        private static List<WdrDokObiekt> Gettttt(eBiznesRaport wdr)
        {
            try
            {
                var typ = wdr.Typ;
                // Warehouse documents are looked up under the Mag type.
                if (typ == eBiznesRaport.TypEnum.DokMagazynowy) typ = eBiznesRaport.TypEnum.Mag;
                return WdrDokObiekt.Parse(WdrDokObiekt.pWdrDokObiekt_get(App.SQLConnection, null, (long)wdr.Obiekt, wdr.Rodzaj_id, (long)typ).CreateDataReader());
            }
            catch (Exception ex)
            {
                App.Debug("Błąd pobierania wydruków !", ex, DebugLevel.Debug);
                return null;
            }
        }

        /// <summary>
        /// Builds one top-level entry for a layout row. Its children depend on the row id and on
        /// czy_multi; the font and copies settings are set for each entry.
        /// </summary>
        protected static PrintToolStripMenuItemLevel2 CreatePrintMenuItem(Form form, RaportBase wdr, WdrDokObiekt row, bool czy_system, bool czy_multi)
        {
            Font fontWdr = new Font("Tahoma", 10F, FontStyle.Regular);

            var printWdrView = new PrintToolStripMenuItemLevel1(wdr, row, czy_system);
            printWdrView.Text = row.Nazwa;
            printWdrView.ToolTipText = row.Opis;
            printWdrView.Font = fontWdr;
            // Only rows with a positive id get the copies counter; the fallback rows with id 0 do
            // not.
            printWdrView.ShowCopies = row.Wdrdok_id > 0;
            // In multi mode the counter is pinned to 1: the maximum is 1, so pressing plus wraps
            // back to the default 1.
            if (czy_multi)
            {
                printWdrView.DefaultCopies = 1;
                printWdrView.MaxCopiesCount = 1;
            }
            else
            {
                // Example: Ilosc 2 starts the counter at 2 and allows up to 7; going past 7 resets
                // it to 2.
                printWdrView.DefaultCopies = row.Ilosc;
                printWdrView.MaxCopiesCount = row.Ilosc + 5;
            }
            printWdrView.Click += reportMainItemClick;

            // Multi mode gets no preview, PDF or e-mail children.
            if (!czy_multi)
            {
                // Preview is offered only for ids at or above the TextView device id.
                if (row.Wdrdok_id >= (int)ePrintingDevicesId.TextView)
                {
                    //podgląd
                    var printWdrPreview = new PrintToolStripMenuItemLevel2(wdr, row, czy_system, null, null);
                    printWdrPreview.Text = "Podgląd";
                    printWdrPreview.Click += reportPreviewClick;
                    printWdrView.DropDownItems.Add(printWdrPreview);
                }

                // PDF and e-mail items need a positive id and carry the form, which the PDF and
                // e-mail handlers require.
                if (row.Wdrdok_id > 0)
                {
                    // na potrzeby wydruku
                    var printWdrExportPdf = new PrintToolStripMenuItemLevel2(wdr, row, czy_system, form);
                    printWdrExportPdf.Text = "Export do PDF";
                    printWdrExportPdf.Click += reportExportPdfClick;
                    printWdrView.DropDownItems.Add(printWdrExportPdf);
                    // na potrzeby email
                    printWdrExportPdf = new PrintToolStripMenuItemLevel2(wdr, row, czy_system, form, wdr.ExportPDFMailTo.Count > 0 ? wdr.ExportPDFMailTo[0] : null);
                    printWdrExportPdf.Text = "Wyslij jako PDF";
                    printWdrExportPdf.Click += reportSendPdfByEmailClick;
                    // As in the own-submenu menu, more than one address adds one child per address
                    // under the e-mail item.
                    if (wdr.ExportPDFMailTo.Count > 1)
                    {
                        foreach (var item in wdr.ExportPDFMailTo)
                        {
                            //wysyłka na mail
                            var printWdrExportPdfEmail2 = new PrintToolStripMenuItemLevel2(wdr, row, czy_system, form, item)
                            {
                                Text = item.HeaderText
                            };
                            printWdrExportPdfEmail2.Click += reportSendPdfByEmailClick;
                            printWdrExportPdf.DropDownItems.Add(printWdrExportPdfEmail2);
                        }
                    }
                    printWdrView.DropDownItems.Add(printWdrExportPdf);
                }
            }

            // Custom submenu items are appended even in multi mode, but only for rows with a
            // positive id.
            if (wdr.HasOwnSubMenu && row.Wdrdok_id > 0)
            {
                foreach (var item in wdr.CreateOwnSubMenu(form, row))
                {
                    printWdrView.DropDownItems.Add(item);
                }

            }
            return printWdrView;
        }

        /// <summary>
        /// Level1 items derive from Level2, so this cast covers both. Items without a row (the
        /// own-submenu top item) do nothing here.
        /// </summary>
        static void reportMainItemClick(object sender, EventArgs e)
        {
            var menuItem = sender as PrintToolStripMenuItemLevel2;
            if (menuItem != null && menuItem.ReportBase != null && menuItem.ReportWdrObiekt != null)
            {
                // A text-view row goes to the text printout when the report supports it; otherwise
                // it falls through to a normal print.
                if (menuItem.ReportWdrObiekt.Wdrdok_id == (int)ePrintingDevicesId.TextView && menuItem.ReportBase.SupportTekstowo)
                {
                    menuItem.ReportBase.PrintTekstowo();
                    return;
                }

                // The fiscal-printer row is handled the same way, through PrintDF.
                if (menuItem.ReportWdrObiekt.Wdrdok_id == (int)ePrintingDevicesId.FiscalPrinterView && menuItem.ReportBase.SupportDF)
                {
                    menuItem.ReportBase.PrintDF();
                    return;
                }

                // Non-system rows load their stored layout text into the temporary file before
                // printing; system rows keep the report's own layout.
                if (!menuItem.ReportCzySystem)
                {
                    menuItem.ReportBase.CzySystem = menuItem.ReportCzySystem;
                    menuItem.ReportBase.SetMainRaport(menuItem.ReportWdrObiekt.Raport);
                }

                // The menu is hidden before printing starts.
                menuItem.GetCurrentParent().Hide();

                int copies = 1;
                // Only the top-level item carries a counter; child items print one copy.
                if (menuItem is PrintToolStripMenuItemLevel1 m1)
                {
                    copies = m1.Copies;
                }

                string printer_name = null;

                // A row marked for the ticket printer sends output to the workstation's
                // Printer_bilet; otherwise the default printer is used.
                if (menuItem.ReportWdrObiekt.Czy_printer_bilet)
                {
                    printer_name = Stanowisko.Komputer.Printer_bilet;
                }

                menuItem.ReportBase.Print(copies, printer_name);
            }
        }

        /// <summary>
        /// Shows the preview. A row is optional here, so the own-submenu preview shows the report's
        /// built-in layout.
        /// </summary>
        static void reportPreviewClick(object sender, EventArgs e)
        {
            var menuItem = sender as PrintToolStripMenuItemLevel2;
            if (menuItem != null && menuItem.ReportBase != null)
            {
                // Text-view rows open the text preview when supported; other rows fall through to
                // the normal viewer.
                if (menuItem.ReportWdrObiekt != null)
                {
                    if (menuItem.ReportWdrObiekt.Wdrdok_id == (int)ePrintingDevicesId.TextView && menuItem.ReportBase.SupportTekstowo)
                    {
                        menuItem.ReportBase.ShowTekstowo();
                        return;
                    }

                    if (!menuItem.ReportCzySystem)
                    {
                        menuItem.ReportBase.CzySystem = menuItem.ReportCzySystem;
                        menuItem.ReportBase.SetMainRaport(menuItem.ReportWdrObiekt.Raport);
                    }
                }

                // The viewer runs the report's Show, including the one-time PrepareRaport.
                menuItem.ReportBase.Show();
            }
        }

        /// <summary>
        /// Exports the PDF and either saves it to a file chosen by the user or stores it in the
        /// database as a document file. The item must carry a form.
        /// </summary>
        static void reportExportPdfClick(object sender, EventArgs e)
        {
            var folder = App.Parametry.Sys.Plik_folder;
            var ext = "";
            var menuItem = sender as PrintToolStripMenuItemLevel2;
            if (menuItem != null && menuItem.ReportBase != null && menuItem.ReportForm != null)
            {
                // Any row, system or not, replaces the main layout through SetMainRaport before
                // export.
                if (menuItem.ReportWdrObiekt != null)
                {
                    menuItem.ReportBase.SetMainRaport(menuItem.ReportWdrObiekt.Raport);
                }
                // A null result means cancelled or failed; ExportToPdf has already reported any
                // error, so nothing else happens.
                var data = menuItem.ReportBase.ExportToPdf();
                if (data != null)
                {
                    long id = 0;
                    // When this condition holds, the user chooses the file name; otherwise the PDF
                    // is saved in the database inside a transaction.
                    if (menuItem.ReportBase.Obiekt == 0 || string.IsNullOrEmpty(folder) || id == 0)
                    {
                        using (var sd = new SaveFileDialog())
                        {
                            sd.Filter = "Pliki Pdf|*.pdf";
                            // Invalid file-name characters in the default name are replaced by
                            // '_'. For example, "FV 1/7" becomes "FV 1_7", and the dialog proposes
                            // "FV 1_7.pdf".
                            var chars = Path.GetInvalidFileNameChars();
                            var name = menuItem.ReportBase.ExportDefaultFileName;
                            for (int i = 0; i < name.Length; i++)
                            {
                                if (chars.Contains(name[i])) name = name.Replace(name[i], '_');
                            }
                            sd.FileName = name + ".pdf";
                            if (sd.ShowDialog() == DialogResult.OK)
                            {
                                menuItem.ReportForm.Cursor = Cursors.WaitCursor;
                                File.WriteAllBytes(sd.FileName, data);
                                menuItem.ReportForm.Cursor = Cursors.Default;
                            }
                        }
                    }
                    else
                    {
                        // The file record and the local copy are written inside one transaction,
                        // so a database failure leaves no record behind.
                        SqlTransaction tran = null;
                        try
                        {
                            ext = menuItem.ReportBase.Nazwa + ".pdf";
                            ext = miroTra.Classes.ObiektPlik.CreateDefaultPlikName(menuItem.ReportForm, ext);
                            menuItem.ReportForm.Cursor = Cursors.WaitCursor;
                            tran = App.SQLConnection.BeginTransaction();

                            string msg = "";
                            // The procedure reports its outcome through rc and msg; codes at or
                            // below -100 count as failure.
                            short rc = -255;
                            long idplik = 0;
                            ObiektPlik.pObiektPlik(App.SQLConnection, tran, ref idplik, ref ext, ".pdf", (int)menuItem.ReportBase.Obiekt, 0, menuItem.ReportBase.Nazwa, "Wydruk dokumentu " + DateTime.Now.ToString(), data, PS_Usr.Nazwa, ref rc, ref msg);
                            // On failure the transaction is rolled back and the procedure's
                            // message is shown, or a generic one when it returned none.
                            if (rc <= -100)
                            {
                                tran.Rollback();
                                menuItem.ReportForm.Cursor = Cursors.Default;
                                if (string.IsNullOrEmpty(msg) == false)
                                    MessageBox.Show(menuItem.ReportForm, msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else
                                    MessageBox.Show(menuItem.ReportForm, "Wystąpił nieoczekiwany błąd podczas zapisu pliku do bazy !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            // The local copy is created under the name returned through ext before
                            // the commit; if this throws, the catch rolls back.
                            miroTra.Classes.ObiektPlik.Create(menuItem.ReportForm, ext, data);
                            tran.Commit();

                            menuItem.ReportForm.Cursor = Cursors.Default;
                            if (string.IsNullOrEmpty(msg) == false)
                                MessageBox.Show(menuItem.ReportForm, msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch (Exception ex)
                        {
                            // The rollback is wrapped because the transaction may be null or
                            // already finished; the original error is still reported.
                            try { tran.Rollback(); }
                            catch { }
                            menuItem.ReportForm.Cursor = Cursors.Default;
                            App.OnError(menuItem.ReportForm, "zapisu pliku do bazy", ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Exports the PDF, writes it to the temp folder and opens a new e-mail with the file
        /// attached and the recipient from the item, if any.
        /// </summary>
        static void reportSendPdfByEmailClick(object sender, EventArgs e)
        {
            var menuItem = sender as PrintToolStripMenuItemLevel2;
            if (menuItem != null && menuItem.ReportForm != null && menuItem.ReportBase != null)
            {
                // A warning set on the address entry is shown before export and does not stop the
                // send.
                if ((menuItem.ReportEmail != null) &&
                    (!string.IsNullOrEmpty(menuItem.ReportEmail.InfoWarning)))
                {
                    MessageBox.Show(App.OknoGlowne, menuItem.ReportEmail.InfoWarning, "Wysyłka email", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // step names the stage reached, so the error message says whether export, the temp
                // file or the message failed.
                string step = "generowania wydruku PDF";
                try
                {
                    menuItem.ReportForm.Cursor = Cursors.WaitCursor;
                    if (menuItem.ReportWdrObiekt != null)
                    {
                        menuItem.ReportBase.SetMainRaport(menuItem.ReportWdrObiekt.Raport);
                    }
                    var data = menuItem.ReportBase.ExportToPdf();
                    step = "zapisu pliku tymczasowego";
                    if (data != null)
                    {
                        // The file name is cleaned as in the save path. A file with the same name
                        // in the temp folder is overwritten.
                        var chars = Path.GetInvalidFileNameChars();
                        var name = menuItem.ReportBase.ExportDefaultFileName;
                        for (int i = 0; i < name.Length; i++)
                        {
                            if (chars.Contains(name[i])) name = name.Replace(name[i], '_');
                        }
                        var tempfile = Path.Combine(Path.GetTempPath(), name + ".pdf");
                        File.WriteAllBytes(tempfile, data);
                        step = "tworzenia wiadomośći";
                        var mAPI = new MAPI();
                        // Without an address, the message opens with no recipient for the user to
                        // fill in.
                        if ((menuItem.ReportEmail != null) &&
                            (!string.IsNullOrEmpty(menuItem.ReportEmail.AdressEmail)))
                        {
                            mAPI.AddRecipientTo(menuItem.ReportEmail.AdressEmail);
                        }
                        mAPI.AddAttachment(tempfile);
                        // The subject is the unsanitised default file name; the body is empty.
                        mAPI.SendMailPopup(menuItem.ReportBase.ExportDefaultFileName, "");
                        menuItem.ReportForm.Cursor = Cursors.Default;
                    }
                }
                catch (Exception ex)
                {
                    menuItem.ReportForm.Cursor = Cursors.Default;
                    App.OnError(menuItem.ReportForm, step, ex);
                }
            }
        }

        /// <summary>
        /// Each value is a distinct bit.
        /// </summary>
        public enum PaperType
        {
            A4 = 1,
            _56 = 2,
            _80 = 4
        }

        /// <summary>
        /// Reports declare A4 unless a subclass overrides this.
        /// </summary>
        public virtual PaperType SupportedPaperType => PaperType.A4;

        /// <summary>
        /// The base has no optional reports.
        /// </summary>
        public virtual RaportBase[] OptionalReports => new RaportBase[0];

        /// <summary>
        /// A recipient entry for the PDF e-mail items; its values are fixed at construction.
        /// </summary>
        public class EmailClass
        {
            public string AdressEmail { get; private set; }
            public string InfoWarning { get; private set; }
            public string HeaderText { get; private set; }

            public EmailClass(string adressEmail, string infoWarning, string headerText)
            {
                AdressEmail = adressEmail;
                InfoWarning = infoWarning;
                HeaderText = headerText;
            }
        }

        /// <summary>
        /// A top-level print entry with a copies counter. The count appears left of a pair of up
        /// and down images, which are painted and handled only when ShowCopies is true.
        /// </summary>
        public class PrintToolStripMenuItemLevel1 : PrintToolStripMenuItemLevel2
        {
            private int _defaultCopies;

            /// <summary>
            /// Setting the default also resets the current count to it, so each new menu entry
            /// starts at row.Ilosc (or 1 in multi mode).
            /// </summary>
            public int DefaultCopies
            {
                get { return _defaultCopies; }
                set
                {
                    _defaultCopies = value;
                    Copies = _defaultCopies;
                }
            }

            /// <summary>
            /// Zero means no upper limit in CopiesChangeInternal.
            /// </summary>
            public int MaxCopiesCount { get; set; }
            public int Copies { get; set; }
            [DefaultValue(true)]
            public bool ShowCopies { get; set; }

            protected override Padding DefaultPadding => base.DefaultPadding;

            /// <summary>
            /// The counter starts at 1 until DefaultCopies is assigned.
            /// </summary>
            public PrintToolStripMenuItemLevel1(RaportBase wdr, WdrDokObiekt wdrDokObiekt, bool czySystem) :
                base(wdr, wdrDokObiekt, czySystem)
            {
                _defaultCopies = 1;
                Copies = 1;
            }

            /// <summary>
            /// Numeric keypad plus and minus are claimed as input keys only while the counter is
            /// visible.
            /// </summary>
            protected override bool IsInputKey(Keys keyData)
            {
                if (ShowCopies)
                {
                    if (keyData == Keys.Add)
                    {
                        return true;
                    }
                    else if (keyData == Keys.Subtract)
                    {
                        return true;
                    }
                }

                return base.IsInputKey(keyData);
            }

            /// <summary>
            /// Keypad plus and minus change the count and repaint; other keys, including Enter, go
            /// to the base class.
            /// </summary>
            protected override bool ProcessCmdKey(ref Message m, Keys keyData)
            {
                if (ShowCopies)
                {
                    if (keyData == Keys.Add)
                    {
                        CopiesChangeInternal(1);
                        this.Invalidate();
                        return true;
                    }
                    else if (keyData == Keys.Subtract)
                    {
                        CopiesChangeInternal(-1);
                        this.Invalidate();
                        return true;
                    }
                }

                return base.ProcessCmdKey(ref m, keyData);
            }

            /// <summary>
            /// The arrow area is 20 pixels wide from x = 15 and spans the full item height; it is
            /// recomputed whenever the bounds change.
            /// </summary>
            protected override void OnBoundsChanged()
            {
                base.OnBoundsChanged();
                _buttonsRectangle = new Rectangle(15, 0, 20, Bounds.Height);
            }

            /// <summary>
            /// A press that started on the arrows sets the flag, so that click only adjusts copies
            /// and does not print.
            /// </summary>
            protected override void OnClick(EventArgs e)
            {
                if (!_preserweOnclick)
                    base.OnClick(e);
            }

            /// <summary>
            /// A press on the arrows is not passed on to the base class and only marks the click to
            /// be suppressed.
            /// </summary>
            protected override void OnMouseDown(MouseEventArgs e)
            {
                if (ShowCopies)
                {
                    if (_buttonsRectangle.Contains(e.Location))
                    {
                        _preserweOnclick = true;
                    }
                    else
                    {
                        base.OnMouseDown(e);
                    }
                }
                else
                {
                    base.OnMouseDown(e);
                }
            }

            /// <summary>
            /// The flag is cleared at the end of every mouse-up, so the next normal click works
            /// again.
            /// </summary>
            protected override void OnMouseUp(MouseEventArgs e)
            {
                if (ShowCopies)
                {
                    if (_buttonsRectangle.Contains(e.Location))
                    {
                        // With the preferred height of 40, Y below 20 increments and the lower
                        // half decrements.
                        if (e.Y < Height / 2)
                        {
                            CopiesChangeInternal(1);
                        }
                        else
                        {
                            // Decrementing from 1 goes to 0, which CopiesChangeInternal raises
                            // back to 1.
                            if (Copies > 0)
                                CopiesChangeInternal(-1);
                        }
                        Invalidate();
                    }
                    else
                    {
                        base.OnMouseUp(e);
                    }
                }
                else
                {
                    base.OnMouseUp(e);
                }
                _preserweOnclick = false;
            }

            /// <summary>
            /// Exceeding a positive maximum wraps to DefaultCopies rather than clamping. For
            /// example, with default 2 and maximum 7, going from 7 to 8 gives 2; values below 1
            /// become 1.
            /// </summary>
            protected void CopiesChangeInternal(int step)
            {
                Copies += step;
                if (MaxCopiesCount > 0 && Copies > MaxCopiesCount)
                {
                    Copies = DefaultCopies;
                }
                else if (Copies < 1)
                {
                    Copies = 1;
                }
            }

            /// <summary>
            /// Set by a mouse-down on the arrows and cleared on mouse-up; OnClick checks it.
            /// </summary>
            private bool _preserweOnclick;
            private Rectangle _buttonsRectangle;

            /// <summary>
            /// Draws the count and the two arrow images on top of the normal item painting.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                if (ShowCopies)
                {
                    {
                        // The clip rectangle is shrunk vertically to about one line of text. Its
                        // width ends 5 pixels past the arrow area's left edge, and the
                        // right-aligned count ends there.
                        var r = e.ClipRectangle;
                        r.Inflate(0, -(r.Height - Font.Height) / 2);
                        r.Width = _buttonsRectangle.Left + 5;
                        TextRenderer.DrawText(e.Graphics, Copies.ToString(), Font, r, ForeColor, TextFormatFlags.Right);
                    }


                    // With a height of 40, the arrow area (15,0,20,40) is halved and inset to
                    // (16,1,18,18); the up image is drawn at (17,2,16,16).
                    var rect = _buttonsRectangle;

                    rect.Height = rect.Height / 2;
                    rect.Inflate(-1, -1);

                    var rectBtn = rect;

                    rectBtn.Inflate(-1, -1);

                    e.Graphics.DrawImage(global::SytaVo.Controls.Images.Up, rectBtn);

                    // Moving down by the inset height plus 2 (20 pixels) gives (16,21,18,18), and
                    // the down image is drawn at (17,22,16,16).
                    rect.Offset(0, rect.Height + 2);

                    rectBtn = rect;
                    rectBtn.Inflate(-1, -1);

                    e.Graphics.DrawImage(global::SytaVo.Controls.Images.Down, rectBtn);
                }
            }
        }

        /// <summary>
        /// A menu item carrying the report, the layout row, the form, the e-mail entry and the
        /// system flag that the static click handlers read back from the sender.
        /// </summary>
        public class PrintToolStripMenuItemLevel2 : ToolStripMenuItem
        {
            [DefaultValue(null)]
            [Browsable(false)]
            public RaportBase ReportBase { get; set; }
            [DefaultValue(null)]
            [Browsable(false)]
            public WdrDokObiekt ReportWdrObiekt { get; set; }
            [DefaultValue(null)]
            [Browsable(false)]
            public Form ReportForm { get; set; }
            [DefaultValue(null)]
            [Browsable(false)]
            public EmailClass ReportEmail { get; set; }
            [DefaultValue(true)]
            [Browsable(false)]
            public bool ReportCzySystem { get; set; } = true;

            /// <summary>
            /// All context is fixed here. Handlers need ReportBase, and the PDF and e-mail handlers
            /// also need ReportForm.
            /// </summary>
            public PrintToolStripMenuItemLevel2(RaportBase wdr, WdrDokObiekt wdrDokObiekt, bool czySystem = true, Form form = null, EmailClass email = null)
            {
                ReportBase = wdr;
                ReportWdrObiekt = wdrDokObiekt;
                ReportCzySystem = czySystem;
                ReportForm = form;
                ReportEmail = email;
            }

            /// <summary>
            /// Enter clicks the item directly; in Level1, OnClick still honours the suppression
            /// flag.
            /// </summary>
            protected override bool ProcessCmdKey(ref Message m, Keys keyData)
            {
                if (keyData == Keys.Return)
                {
                    OnClick(EventArgs.Empty);
                    return true;
                }
                return base.ProcessCmdKey(ref m, keyData);
            }

            /// <summary>
            /// Every print item is 40 pixels high, whatever its content; the arrow layout assumes
            /// this height.
            /// </summary>
            public override Size GetPreferredSize(Size constrainingSize)
            {
                Size size = base.GetPreferredSize(constrainingSize);
                size.Height = 40;
                return size;
            }

            /// <summary>
            /// Top and bottom padding are both 10; Level1 inherits this value through its own
            /// override.
            /// </summary>
            protected override Padding DefaultPadding
            {
                get
                {
                    Padding padding = base.DefaultPadding;
                    padding.Top = 10;
                    padding.Bottom = padding.Top;
                    return padding;

                }
            }
        }
    }
}
