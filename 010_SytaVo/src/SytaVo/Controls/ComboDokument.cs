/*
 * Lets the user pick one document of a configurable kind and shows it in a combo through the
 * ComboDokumentItem wrapper. Picking opens frm_dok_select as an MDI child and disables the owning
 * form until the picker closes. The close handler wraps the chosen document in a ComboDokumentItem
 * and passes it to SetItem. Lookup by id goes through GetDokumentByObiekt, which chooses a list
 * procedure from the Obiekt value, parses the first row and wraps it. Kinds that are not built in
 * are served by delegates registered in the static CustomDokuments dictionary, which both the
 * constructor and the DataTable lookup consult.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using SytaVo.Classes;

namespace SytaVo.Controls
{
    public class ComboDokument : ComboFormSelectorClassBase<ComboDokument.ComboDokumentItem>
    {
        /// <summary>
        /// Selects the picker list, the query in GetItemById and the custom delegate, so set it
        /// before the control is used. With Unknown, the lookup takes the default query branch and
        /// then returns null unless a custom delegate is registered for Unknown.
        /// </summary>
        [System.ComponentModel.DefaultValue(Obiekt.Unknown)]
        public Obiekt Obiekt
        {
            get { return _obiekt; }
            set { _obiekt = value; }
        }
        private Obiekt _obiekt = Obiekt.Unknown;

        /// <summary>
        /// Only handed to the picker form as the third constructor argument; nothing else in this
        /// control reads it.
        /// </summary>
        [System.ComponentModel.DefaultValue(Obiekt.Unknown)]
        public Obiekt Obiekt_nag
        {
            get { return _obiekt_nag; }
            set { _obiekt_nag = value; }
        }
        private Obiekt _obiekt_nag = Obiekt.Unknown;

        protected override Form ShowWyborForm(string filtr)
        {
            // When an item is selected, its id goes into this list as a DokNag_id entry for the
            // picker; with no selection the list is passed empty, and the second object is always
            // passed empty.
            var whid = new DDokPoz();
            var filt = new SQL.Typy.DDane();
            if (SelectedItem != null)
            {
                var poz = new DDokPoz.Poz();
                poz.DokNag_id = _selectedItem.ID;
                whid.Add(poz);
            }
            // The picker opens at the screen position of the control's top-left corner.
            var okno_wybor = App.OknoGlowne.ShowMdiChildForm(new frm_dok_select(_obiekt, whid, _obiekt_nag, filt), PointToScreen(System.Drawing.Point.Empty));
            // Whatever is typed in the combo seeds the picker's symbol filter.
            okno_wybor.FiltrSymbol = filtr;
            // Attached before Show, and this handler is the only place that enables the owning
            // form again after the disable below.
            okno_wybor.FormClosed += (sender, e) =>
                {
                    DroppedDown = false;
                    FindForm().Enabled = true;
                    if (!IsDisposed && okno_wybor != null)
                    {
                        // On cancel, the filter text the user left in the picker becomes the combo
                        // text. A non-empty filter also clears SelectedItem first; an empty filter
                        // keeps the selection and only blanks the text.
                        if (okno_wybor.DialogResult == DialogResult.Cancel)
                        {
                            if (!string.IsNullOrEmpty(okno_wybor.FiltrSymbol))
                            {
                                SelectedItem = null;
                            }
                            Text = okno_wybor.FiltrSymbol;
                        } else if (okno_wybor.DialogResult == DialogResult.OK && okno_wybor.SelectedDok != null)
                        {
                            // The raw document is wrapped through the type-switching constructor,
                            // using this control's Obiekt for the custom fallback.
                            SetItem(new ComboDokumentItem(_obiekt, okno_wybor.SelectedDok));
                        }
                    }
                };
            okno_wybor.Show();
            okno_wybor.Activate();
            // Disabled only after Show, so the owning form stays locked while the picker is open.
            FindForm().Enabled = false;
            return okno_wybor;
        }

        protected override string GetItemText(ComboDokumentItem obiekt)
        {
            return obiekt.Symbol;
        }

        /// <summary>
        /// Shows a wait cursor on the owning form during the query and restores it on both paths.
        /// Any exception is reported through App.OnError and gives null instead of propagating.
        /// </summary>
        protected override ComboDokumentItem GetItemById(long id)
        {
            try
            {
                FindForm().Cursor = Cursors.WaitCursor;
                    var dok = ComboDokumentItem.GetDokumentByObiekt(Obiekt, id);
                    FindForm().Cursor = Cursors.Default;
                    return dok;
                }
            catch (Exception ex)
            {
                FindForm().Cursor = Cursors.Default;
                App.OnError(FindForm(), "pobierania dokumentu", ex);
                return null;
            }
        }

        /// <summary>
        /// Presents document records of several classes through one shape: id, symbols, kind and
        /// contractor, with the source object kept in BaseDokument.
        /// </summary>
        public class ComboDokumentItem : Classes.IiD
        {
            /// <summary>
            /// ID is fixed when the item is built; assigning it throws NotSupportedException.
            /// </summary>
            public long ID { get { return _id; } set { throw new NotSupportedException(); } }
            private long _id;
            public string Symbol { get; private set; }
            public string SymbolZew { get; private set; }
            public string KSeFNr { get; private set; }
            public long Rodzaj_id { get; private set; }
            public SytaVo.SQL.Kontrahent Kontrahent { get; private set; }
            public object BaseDokument { get; private set; }

            /// <summary>
            /// The first class that matches decides which fields are filled. KSeFNr is set only for
            /// DokSpr and DokZak, and SymbolZew only for DokZak, EwdZak and custom kinds. If
            /// nothing matches and no delegate exists for obiekt, ID stays 0 and the text fields
            /// stay null.
            /// </summary>
            public ComboDokumentItem(Obiekt obiekt, object dokument)
            {
                this.BaseDokument = dokument;
                if (BaseDokument is SQL.DokSpr)
                {
                    var dok = BaseDokument as SQL.DokSpr;
                    _id = dok.Dokspr_id;
                    Symbol = dok.Symbol;
                    KSeFNr = dok.KSeFNr;
                    Rodzaj_id = dok.Rodzaj_id;
                    // The contractor is rebuilt from the document's flat columns, with an empty
                    // string as the second argument.
                    Kontrahent = new SytaVo.SQL.Kontrahent(dok.Kontrahent_id, "", dok.Kontrahent_nazwa, dok.Kontrahent_adres, dok.Kontrahent_nip, dok.Kontrahent_pesel);
                } else if (BaseDokument is SQL.DokZak)
                {
                    var dok = BaseDokument as SQL.DokZak;
                    _id = dok.Dokzak_id;
                    Symbol = dok.Symbol;
                    SymbolZew = dok.Symbol_zew;
                    KSeFNr = dok.KSeFNr;
                    Rodzaj_id = dok.Rodzaj_id;
                    Kontrahent = new SytaVo.SQL.Kontrahent(dok.Kontrahent_id, "", dok.Kontrahent_nazwa, dok.Kontrahent_adres, dok.Kontrahent_nip, dok.Kontrahent_pesel);
                } else if (BaseDokument is SQL.DokZao)
                {
                    var dok = BaseDokument as SQL.DokZao;
                    _id = dok.Dokzao_id;
                    Symbol = dok.Symbol;
                    Rodzaj_id = dok.Rodzaj_id;
                    Kontrahent = new SytaVo.SQL.Kontrahent(dok.Kontrahent_id, "", dok.Kontrahent_nazwa, dok.Kontrahent_adres, dok.Kontrahent_nip, dok.Kontrahent_pesel);
                } else if (BaseDokument is DokZaoWyc)
                {
                    var dok = BaseDokument as DokZaoWyc;
                    _id = dok.Zaowyc_id;
                    Symbol = dok.Symbol;
                    // DokZaoWyc has no kind column, so Rodzaj_id is forced to 0.
                    Rodzaj_id = 0;
                    Kontrahent = new SytaVo.SQL.Kontrahent(dok.Kontrahent_id, "", dok.Kontrahent_nazwa, dok.Kontrahent_adres, dok.Kontrahent_nip, dok.Kontrahent_pesel);
                } else if (BaseDokument is SQL.DokKas)
                {
                    var dok = BaseDokument as SQL.DokKas;
                    _id = dok.Dokkas_id;
                    Symbol = dok.Symbol;
                    Rodzaj_id = dok.Rodzaj_id;
                    Kontrahent = new SytaVo.SQL.Kontrahent(dok.Kontrahent_id, "", dok.Kontrahent_nazwa, dok.Kontrahent_adres, dok.Kontrahent_nip, dok.Kontrahent_pesel);
                } else if (BaseDokument is SQL.DokBank)
                {
                    var dok = BaseDokument as SQL.DokBank;
                    _id = dok.Dokban_id;
                    Symbol = dok.Symbol;
                    Rodzaj_id = dok.Rodzaj_id;
                    Kontrahent = new SytaVo.SQL.Kontrahent(dok.Kontrahent_id, "", dok.Kontrahent_nazwa, dok.Kontrahent_adres, dok.Kontrahent_nip, dok.Kontrahent_pesel);
                } else if (BaseDokument is SQL.Ewd.EwdZak)
                {
                    var dok = BaseDokument as SQL.Ewd.EwdZak;
                    _id = dok.Ewdzak_id;
                    Symbol = dok.Symbol;
                    SymbolZew = dok.Symbol_dokzak;
                    Kontrahent = new SytaVo.SQL.Kontrahent(dok.Kontrahent_id, "", dok.Kontrahent_nazwa, dok.Kontrahent_adres, dok.Kontrahent_nip, dok.Kontrahent_pesel);
                } else if (_customDokuments.ContainsKey(obiekt))
                {
                    var cd = _customDokuments[obiekt](dokument);
                    _id = cd._id;
                    Symbol = cd.Symbol;
                    SymbolZew = cd.SymbolZew;
                    Rodzaj_id = cd.Rodzaj_id;
                    Kontrahent = cd.Kontrahent;
                }
            }
            /// <summary>
            /// Builds an item directly from known values; KSeFNr and SymbolZew stay null.
            /// </summary>
            public ComboDokumentItem(object dokument, long id, string symbol, long rodzaj_id, SytaVo.SQL.Kontrahent kontrahent)
            {
                this.BaseDokument = dokument;
                _id = id;
                Symbol = symbol;
                Rodzaj_id = rodzaj_id;
                Kontrahent = kontrahent;
            }
            public ComboDokumentItem(object dokument, long id, string symbol, string symbol_zew, long rodzaj_id, SytaVo.SQL.Kontrahent kontrahent)
                : this(dokument, id, symbol, rodzaj_id, kontrahent)
            {
                SymbolZew = symbol_zew;
            }

            /// <summary>
            /// Loads by id and then parses. For example, DokKas with id 42 calls pDokKasRap_lst
            /// with 42 and fixed zero and empty arguments, and the resulting table goes to the
            /// DataTable overload, where DokKas.Parse supplies the document.
            /// </summary>
            public static ComboDokumentItem GetDokumentByObiekt(Obiekt obiekt, long id)
            {
                DataTable dok = null;
                switch (obiekt)
                {
                    case Obiekt.DokSpr:
                        dok = SQL.DokSpr.pDokSpr_lst(App.SQLConnection, null, id, 0, 0, 0, 0, null);
                        break;
                    case Obiekt.DOKZAO:
                        dok = SQL.DokZao.pDokZao_lst(App.SQLConnection, null, id, 0, 0, 0, null);
                        break;
                    case Obiekt.DOKZAOWYC:
                        dok = DokZaoWyc.pDokZaoWyc_lst(App.SQLConnection, null, id);
                        break;
                    case Obiekt.DokZak:
                        dok = SQL.DokZak.pDokZak_lst(App.SQLConnection, id);
                        break;
                    case Obiekt.DokKas:
                        dok = SQL.DokKas.pDokKasRap_lst(App.SQLConnection, id, 0, 0, 0, "", 0, 0);
                        break;
                    case Obiekt.DokBank:
                        dok = SQL.DokBank.pDokBanRap_lst(App.SQLConnection, id, 0, 0, 0, 0, "", 0, 0);
                        break;
                    case Obiekt.EwdZak:
                        dok = SQL.Ewd.EwdZak.pEwdZak_lst(App.SQLConnection, 0, id);
                        break;
                    default:
                        // Any kind not listed here is queried through pDok_Dok_lst with the enum's
                        // integer value. The DataTable overload then yields an item only if a
                        // custom delegate is registered for that kind.
                        dok = SQL.Dok.DokDok.pDok_Dok_lst(App.SQLConnection, null, id, 0, 0, (int)obiekt, 0, null);
                        break;
                }

                return GetDokumentByObiekt(obiekt, dok);
            }
            /// <summary>
            /// Only the first parsed row is wrapped, and any further rows are ignored.
            /// </summary>
            public static ComboDokumentItem GetDokumentByObiekt(Obiekt obiekt, DataTable dt)
            {
                switch (obiekt)
                {
                    case Obiekt.DokSpr:
                        return new ComboDokumentItem(obiekt, SQL.DokSpr.Parse(dt.CreateDataReader())[0]);
                    case Obiekt.DokZak:
                        return new ComboDokumentItem(obiekt, SQL.DokZak.Parse(dt.CreateDataReader())[0]);
                    case Obiekt.DOKZAO:
                        return new ComboDokumentItem(obiekt, SQL.DokZao.Parse(dt.CreateDataReader())[0]);
                    case Obiekt.DOKZAOWYC:
                        return new ComboDokumentItem(obiekt, DokZaoWyc.Parse(dt.CreateDataReader())[0]);
                    case Obiekt.DokKas:
                        return new ComboDokumentItem(obiekt, SQL.DokKas.Parse(dt.CreateDataReader())[0]);
                    case Obiekt.DokBank:
                        return new ComboDokumentItem(obiekt, SQL.DokBank.Parse(dt.CreateDataReader())[0]);
                    case Obiekt.EwdZak:
                        return new ComboDokumentItem(obiekt, SQL.Ewd.EwdZak.Parse(dt.CreateDataReader())[0]);
                    default:
                        if (_customDokuments.ContainsKey(obiekt))
                        {
                            // Custom kinds get the whole DataTable and must build the item
                            // themselves.
                            return (_customDokuments[obiekt])(dt);
                        }
                        return null;
                }
            }

            /// <summary>
            /// Static, so a registration made through this property applies to every ComboDokument
            /// in the process.
            /// </summary>
            public static Dictionary<Obiekt, ComboDokumentGetItemDelegate> CustomDokuments { get { return _customDokuments; } }
            private static Dictionary<Obiekt, ComboDokumentGetItemDelegate> _customDokuments = new Dictionary<Obiekt, ComboDokumentGetItemDelegate>();
        }
    }
}
