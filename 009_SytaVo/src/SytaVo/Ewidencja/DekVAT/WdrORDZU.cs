/*
 * Prepares the report that justifies a correction of a VAT-7 or VAT-7K declaration. Nazwa builds
 * the title by testing the declaration against each supported form class and appending the system
 * code of its ORD-ZU attachment, if one is present. PrepareRaport loads the declaration's rows for
 * its KodSystemowy and copies the taxpayer identity and the stated reason into a v3 table. It then
 * sets the report name and calls the base step. Failures show a message box captioned with Nazwa
 * and skip the base step.
 */
using System;
using System.Data;
using System.Windows.Forms;
using pl.gov.briletec.VAT;
using pl.gov.briletec.ZAL.ORDZUv3_1_0;
using SytaVo.SQL;

namespace SytaVo.Ewidencja.DekVAT
{
    public class WdrORDZU : eBiznesRaport
    {
        /// <summary>
        /// Id of the stored declaration, passed to whichever rDekVat_7_* loader matches the form
        /// version.
        /// </summary>
        protected long _dek_id;
        private DeklaracjaVAT _deklaracja;

        public override string Nazwa
        {
            get
            {
                string s = "";
                
                // JPK_V7x forms get a fixed suffix. The other branches read the suffix from the
                // attached ORD-ZU header, so a new form class needs its own branch here.
                if (_deklaracja is DekVat7FormJPK_V7x)
                    s = " ORD-ZU";
                else if (_deklaracja is pl.gov.briletec.VAT.VAT_7v20.Deklaracja)
                {
                    var f1 = _deklaracja as pl.gov.briletec.VAT.VAT_7v20.Deklaracja;

                    // Without a Zalaczniki section or an ORD-ZU attachment, s stays empty and the
                    // title has no suffix. Naglowek and KodFormularza are read without checks.
                    if (f1.Zalaczniki != null && f1.Zalaczniki.Zalacznik_ORDZU != null)
                        s = " " + f1.Zalaczniki.Zalacznik_ORDZU.Naglowek.KodFormularza.kodSystemowy;                
                }
                else if (_deklaracja is pl.gov.briletec.VAT.VAT_7Kv14.Deklaracja)
                {
                    var f1 = _deklaracja as pl.gov.briletec.VAT.VAT_7Kv14.Deklaracja;

                    if (f1.Zalaczniki != null && f1.Zalaczniki.Zalacznik_ORDZU != null)
                        s = " " + f1.Zalaczniki.Zalacznik_ORDZU.Naglowek.KodFormularza.kodSystemowy;

                }
                else if (_deklaracja is pl.gov.briletec.VAT.VAT_7v19.Deklaracja)
                {
                    var f1 = _deklaracja as pl.gov.briletec.VAT.VAT_7v19.Deklaracja;

                    if (f1.Zalaczniki != null && f1.Zalaczniki.Zalacznik_ORDZU != null)
                        s = " " + f1.Zalaczniki.Zalacznik_ORDZU.Naglowek.KodFormularza.kodSystemowy;
                }
                else if (_deklaracja is pl.gov.briletec.VAT.VAT_7Kv13.Deklaracja)
                {
                    var f1 = _deklaracja as pl.gov.briletec.VAT.VAT_7Kv13.Deklaracja;

                    if (f1.Zalaczniki != null && f1.Zalaczniki.Zalacznik_ORDZU != null)
                        s = " " + f1.Zalaczniki.Zalacznik_ORDZU.Naglowek.KodFormularza.kodSystemowy;
                }
                else if (_deklaracja is pl.gov.briletec.VAT.VAT_7v18.Deklaracja)
                {
                    var f1 = _deklaracja as pl.gov.briletec.VAT.VAT_7v18.Deklaracja;

                    if (f1.Zalaczniki != null && f1.Zalaczniki.Zalacznik_ORDZU != null)
                        s = " " + f1.Zalaczniki.Zalacznik_ORDZU.Naglowek.KodFormularza.kodSystemowy;
                }
                else if (_deklaracja is pl.gov.briletec.VAT.VAT_7Kv12.Deklaracja)
                {
                    var f1 = _deklaracja as pl.gov.briletec.VAT.VAT_7Kv12.Deklaracja;

                    if (f1.Zalaczniki != null && f1.Zalaczniki.Zalacznik_ORDZU != null)
                        s = " " + f1.Zalaczniki.Zalacznik_ORDZU.Naglowek.KodFormularza.kodSystemowy;
                }
                else if (_deklaracja is pl.gov.briletec.VAT.VAT_7v17.Deklaracja)
                {
                    var f1 = _deklaracja as pl.gov.briletec.VAT.VAT_7v17.Deklaracja;

                    if (f1.Zalaczniki != null && f1.Zalaczniki.Zalacznik_ORDZU != null)
                        s = " " + f1.Zalaczniki.Zalacznik_ORDZU.Naglowek.KodFormularza.kodSystemowy;
                }
                else if (_deklaracja is pl.gov.briletec.VAT.VAT_7Kv11.Deklaracja)
                {
                    var f1 = _deklaracja as pl.gov.briletec.VAT.VAT_7Kv11.Deklaracja;

                    if (f1.Zalaczniki != null && f1.Zalaczniki.Zalacznik_ORDZU != null)
                        s = " " + f1.Zalaczniki.Zalacznik_ORDZU.Naglowek.KodFormularza.kodSystemowy;
                }

                // For example, a VAT_7v20 form whose ORD-ZU header code is X yields "Uzasadnienie
                // przyczyn korekty deklaracji X".
                return @"Uzasadnienie przyczyn korekty deklaracji" + s;
            }
        }

        public WdrORDZU(Form okno, DeklaracjaVAT deklaracja, long dek_id) : base(okno)
        {
            _deklaracja = deklaracja;
            _resource = true;
            _dek_id = dek_id;
        }

        public override void PrepareRaport()
        {
            try
            {
                // A new dataset on each call keeps repeated calls from adding rows to earlier
                // results.
                DataSet = new _ds_ORD_ZU();
                _okno.Cursor = Cursors.WaitCursor;
                // Only declarations numbered Dek_VAT_7v17 are handled; any other number throws,
                // which leads to the error message box.
                switch (_deklaracja.VATNumer)
                {
                    case DeklaracjaVAT_Numer.Dek_VAT_7v17:
                        DataTable d = null;

                        // This covers VAT-7 versions 17–23 and their paired VAT-7K versions 11–17.
                        // An unlisted code throws with the code in the message.
                        switch (_deklaracja.KodSystemowy)
                        {
                            case "VAT-7 (23)":
                            case "VAT-7K (17)":
                                d = SytaVo.SQL.DekVAT.rDekVat_7_23(App.SQLConnection, _dek_id);
                                break;
                            case "VAT-7 (22)":
                            case "VAT-7K (16)":
                                d = SytaVo.SQL.DekVAT.rDekVat_7_22(App.SQLConnection, _dek_id);
                                break;
                            case "VAT-7 (21)":
                            case "VAT-7K (15)":
                                d = SytaVo.SQL.DekVAT.rDekVat_7_21(App.SQLConnection, _dek_id);
                                break;
                            case "VAT-7 (20)":
                            case "VAT-7K (14)":
                                d = SytaVo.SQL.DekVAT.rDekVat_7_20(App.SQLConnection, _dek_id);
                                break;
                            case "VAT-7 (19)":
                            case "VAT-7K (13)":
                                d = SytaVo.SQL.DekVAT.rDekVat_7_19(App.SQLConnection, _dek_id);
                                break;
                            case "VAT-7 (18)":
                            case "VAT-7K (12)":
                                d = SytaVo.SQL.DekVAT.rDekVat_7_18(App.SQLConnection, _dek_id);
                                break;
                            case "VAT-7 (17)":
                            case "VAT-7K (11)":
                                d = SytaVo.SQL.DekVAT.rDekVat_7_17(App.SQLConnection, _dek_id);
                                break;
                            default:
                                throw new Exception(@"Nieobsługiwana wersja deklaracji VAT - "+ _deklaracja.KodSystemowy);
                        }
                        if (d == null)
                            throw new Exception();

                        foreach (DataRow r in d.Rows)
                        {
                            // Calling Rows.Add with no values appends a row with default column
                            // values and returns it; the columns are then filled in on the added
                            // row.
                            _ds_ORD_ZU.v3Row row = ((_ds_ORD_ZU) DataSet).v3.Rows.Add() as _ds_ORD_ZU.v3Row;

                            row.refnr = r["refnr"].ToString();
                            row.P001 = r["P001"].ToString();

                            // P008 = 1 maps name, symbol and REGON; P008 = 2 maps surname, first
                            // name and birth date. Other values leave these columns unset, and a
                            // non-Int16 value makes the cast throw.
                            switch ((Int16)r["P008"])
                            {
                                case 1:
                                    row.P005_nazwa = r["P009_nazwa"].ToString();
                                    row.P006_nazwa = r["P009_symbol"].ToString();
                                    row.P008_regon = r["P009_regon"].ToString();
                                    break;
                                case 2:
                                    row.P005_nazwisko = r["P009_nazwisko"].ToString();
                                    row.P006_imie = r["P009_imie"].ToString();
                                    row.P007_data_ur = (DateTime)r["P009_data_ur"];

                                    break;
                            }

                            // The correction reason comes straight from the przyczyna column of
                            // the loaded row.
                            row.P013 = r["przyczyna"].ToString();
                        }
                
                        _raport = Zalacznik_ORDZU.REPORT_NAME;
                        break;
                    default:
                        throw new Exception();
                }

                _okno.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                _okno.Cursor = Cursors.Default;
                // The caption calls Nazwa, so it shows the same title, including the ORD-ZU
                // suffix, as the report would.
                MessageBox.Show(_okno, @"Wystąpił nieoczekiwany błąd podczas generowania raportu !" + "\n" + "[" + ex.Message + @"]",
                                Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

           
            
            // Reached only when the switch completed, with DataSet filled and _raport set.
            base.PrepareRaport();
            
            _resource = true;
        }
    }
}
