/*
 * Builds the report data for one attachment of a VAT-7 or VAT-7K declaration: the notice "VAT-ZD
 * (1)", or the refund requests "VAT-ZT (5)" and "VAT-ZZ (5)". PrepareRaport first loads the
 * declaration's rows from SQL, using the loader that matches the parent form's KodSystemowy. For
 * each row it deserializes the attachment XML stored in a column and copies the taxpayer identity
 * columns and the XML's detail positions into a typed dataset. It then swaps DataSet and
 * Deklaracja for that dataset and the attachment object before handing off to base.PrepareRaport.
 * Any exception restores the cursor, is passed to App.OnError, and skips the base step.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using pl.gov.briletec;
using pl.gov.briletec.VAT;
using SytaVo.SQL;
using pl.gov.briletec.ZAL;
using pl.gov.eDeklaracje;
using miroTra.Classes;

namespace SytaVo.Ewidencja.DekVAT
{
    public class WdrDekVAT_Z : WdrDekRaport
    {
        /// <summary>
        /// Attachment code chosen by the caller; it selects the report title in Nazwa and, in
        /// PrepareRaport, which XML column is read and which dataset type is built. A code not
        /// listed in those switches gives an empty title and adds no data.
        /// </summary>
        private string _zalacznik_kod;
        /// <summary>
        /// Id of the stored declaration, passed unchanged to the rDekVat_7_* loader chosen in
        /// PrepareRaport.
        /// </summary>
        private long _dekvat_id;

        public override string Nazwa
        {
            get
            {
                // The cases here must match the attachment codes handled in PrepareRaport; any
                // other code falls through to an empty title.
                switch (_zalacznik_kod)
                {
                    case "VAT-ZD (1)":
                        return @"Zawiadomienie o skorygowaniu podstawy opodatkowania oraz kwoty podatku należnego";
                    case "VAT-ZT (5)":
                        return @"Wniosek o przyśpieszenie terminu zwrotu podatku";
                    case "VAT-ZZ (5)":
                        return @"Wniosek o zwrot podatku VAT";
                }

                return "";
            }
        }

        /// <summary>
        /// The deklaracja passed in must be the parent VAT-7/VAT-7K form, because PrepareRaport
        /// reads its KodSystemowy before replacing Deklaracja with the attachment object.
        /// </summary>
        public WdrDekVAT_Z(Form okno, DeklaracjaVAT deklaracja, string zalacznik_kod, long dekvat_id) : base(okno)
        {
            Deklaracja = deklaracja;
            _zalacznik_kod = zalacznik_kod;
            _dekvat_id = dekvat_id;
        }

        public override void PrepareRaport()
        {
            try
            {
                _okno.Cursor = Cursors.WaitCursor;

                DataTable d = null;

                // Each VAT-7 version shares a loader with the VAT-7K version listed next to it.
                // Any other code leaves d null, so no rows are built, but base.PrepareRaport still
                // runs afterwards.
                switch (Deklaracja.KodSystemowy)
                {
                    case "VAT-7 (17)":
                    case "VAT-7K (11)":
                        d = SytaVo.SQL.DekVAT.rDekVat_7_17(App.SQLConnection, _dekvat_id);
                        break;
                    case "VAT-7 (18)":
                    case "VAT-7K (12)":
                        d = SytaVo.SQL.DekVAT.rDekVat_7_18(App.SQLConnection, _dekvat_id);
                        break;
                    case "VAT-7 (19)":
                    case "VAT-7K (13)":
                        d = SytaVo.SQL.DekVAT.rDekVat_7_19(App.SQLConnection, _dekvat_id);
                        break;
                    case "VAT-7 (20)":
                    case "VAT-7K (14)":
                        d = SytaVo.SQL.DekVAT.rDekVat_7_20(App.SQLConnection, _dekvat_id);
                        break;
                }

                if (d != null)
                {
                    _ds_VAT_ZD ds_VAT_ZD_1;
                    _ds_VAT_ZT ds_vat_zt;
                    _ds_VAT_ZZ ds_vat_zz;
                    VAT_ZD_1_v2 zd_1v2;
                    VAT_ZD_1_v3 zd_1v3;

                    // Each row creates a fresh dataset and reassigns DataSet and Deklaracja. If
                    // the loader returns several rows, only the last row's data reaches the
                    // report.
                    foreach (DataRow r in d.Rows)
                    {
                        switch (_zalacznik_kod)
                        {
                            case "VAT-ZD (1)":
                                // The XmlDocument is used only to read the root element's
                                // namespace, which picks the serializer class. The same string is
                                // then parsed a second time by XmlSerializer.
                                XmlDocument doc = new XmlDocument();
                                doc.LoadXml(r["vatzd"].ToString());
                                ds_VAT_ZD_1 = new _ds_VAT_ZD();
                                DataSet = ds_VAT_ZD_1;

                                // A namespace matching neither case leaves the new dataset empty
                                // and Deklaracja still set to the parent form.
                                switch (doc.DocumentElement.NamespaceURI)
                                {
                                    case "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2016/07/29/eD/VATZD/":

                                        zd_1v2 = null;
                                        using (XmlReader reader = XmlReader.Create(new StringReader(r["vatzd"].ToString())))
                                        {
                                            var s = new XmlSerializer(typeof(VAT_ZD_1_v2));
                                            zd_1v2 = (VAT_ZD_1_v2)s.Deserialize(reader);
                                        }
                                        

                                        // Writes one v1 row per P_B entry and repeats the
                                        // declaration header columns in each. If P_B is null, the
                                        // dataset stays empty, but Deklaracja is still replaced
                                        // below.
                                        if (zd_1v2.PozycjeSzczegolowe.P_B != null)
                                        {
                                            foreach (VAT_ZD_1_v2.TPozycjeSzczegoloweP_B i in zd_1v2.PozycjeSzczegolowe.P_B)
                                            {
                                                var row = ds_VAT_ZD_1.v1.Newv1Row();
                                                row.refnr  = r["refnr"].ToString();
                                                row.czy_kwartal= (bool)r["czy_kwartal"];
                                                row.rok = r["rok"].ToString();
                                                row.okres = r["okres"].ToString();
                                                row.P001 = r["P001"].ToString();
                                                // The unboxing cast needs P008 to hold a 16-bit
                                                // integer. A DBNull or any other type throws
                                                // InvalidCastException, which the outer catch
                                                // reports.
                                                row.P008 = (Int16) r["P008"];

                                                // P008 = 1 fills the name and REGON columns; P008 =
                                                // 2 fills surname, first name and birth date. Any
                                                // other value leaves all identity columns unset.
                                                switch ((Int16)r["P008"])
                                                {
                                                    case 1:
                                                        row.P009_nazwa = r["P009_nazwa"].ToString();
                                                        row.P009_regon = r["P009_regon"].ToString();
                                                        break;
                                                    case 2:
                                                        row.P009_nazwisko = r["P009_nazwisko"].ToString();
                                                        row.P009_imie = r["P009_imie"].ToString();
                                                        row.P009_data_ur = (DateTime)r["P009_data_ur"];

                                                        break;
                                                }

                                                row.poz_BB = i.P_BB;
                                                row.poz_BC = i.P_BC;
                                                row.poz_BD1 = i.P_BD1;
                                                row.poz_BD2 = i.P_BD2;
                                                row.poz_BE = i.P_BE;
                                                row.poz_BF = i.P_BF;
                                                row.poz_BG = i.P_BG;
                                                // An empty or missing P_10 is stored as a database
                                                // null rather than zero so the report can leave the
                                                // field blank; decimal.Parse uses the invariant
                                                // culture and throws on a non-numeric value.
                                                if (String.IsNullOrEmpty(zd_1v2.PozycjeSzczegolowe.P_10))
                                                    row.SetP010Null();
                                                else
                                                    row.P010 = decimal.Parse(zd_1v2.PozycjeSzczegolowe.P_10, CultureInfo.InvariantCulture);
                                                // P_11 follows the same rule as P_10: empty means
                                                // database null, otherwise an invariant-culture
                                                // parse, so "12.50" gives 12.50m.
                                                if (String.IsNullOrEmpty(zd_1v2.PozycjeSzczegolowe.P_11))
                                                    row.SetP011Null();
                                                else
                                                    row.P011 = decimal.Parse(zd_1v2.PozycjeSzczegolowe.P_11, CultureInfo.InvariantCulture);

                                                ds_VAT_ZD_1.v1.Addv1Row(row);
                                            }
                                        }

                                        // From here on, the report sees the deserialized
                                        // attachment rather than the parent declaration.
                                        Deklaracja = zd_1v2;

                                        break;

                                    // This schema version uses the same row mapping as the branch
                                    // above, so a change to the mapping has to be made in both.
                                    case "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2019/02/07/eD/VATZD/":

                                        zd_1v3 = null;
                                        using (XmlReader reader = XmlReader.Create(new StringReader(r["vatzd"].ToString())))
                                        {
                                            var s = new XmlSerializer(typeof(VAT_ZD_1_v3));
                                            zd_1v3 = (VAT_ZD_1_v3)s.Deserialize(reader);
                                        }


                                        if (zd_1v3.PozycjeSzczegolowe.P_B != null)
                                        {
                                            foreach (VAT_ZD_1_v3.TPozycjeSzczegoloweP_B i in zd_1v3.PozycjeSzczegolowe.P_B)
                                            {
                                                var row = ds_VAT_ZD_1.v1.Newv1Row();
                                                row.refnr  = r["refnr"].ToString();
                                                row.czy_kwartal= (bool)r["czy_kwartal"];
                                                row.rok = r["rok"].ToString();
                                                row.okres = r["okres"].ToString();
                                                row.P001 = r["P001"].ToString();
                                                row.P008 = (Int16)r["P008"];

                                                switch ((Int16)r["P008"])
                                                {
                                                    case 1:
                                                        row.P009_nazwa = r["P009_nazwa"].ToString();
                                                        row.P009_regon = r["P009_regon"].ToString();
                                                        break;
                                                    case 2:
                                                        row.P009_nazwisko = r["P009_nazwisko"].ToString();
                                                        row.P009_imie = r["P009_imie"].ToString();
                                                        row.P009_data_ur = (DateTime)r["P009_data_ur"];

                                                        break;
                                                }

                                                row.poz_BB = i.P_BB;
                                                row.poz_BC = i.P_BC;
                                                row.poz_BD1 = i.P_BD1;
                                                row.poz_BD2 = i.P_BD2;
                                                row.poz_BE = i.P_BE;
                                                row.poz_BF = i.P_BF;
                                                row.poz_BG = i.P_BG;
                                                if (String.IsNullOrEmpty(zd_1v3.PozycjeSzczegolowe.P_10))
                                                    row.SetP010Null();
                                                else
                                                    row.P010 = decimal.Parse(zd_1v3.PozycjeSzczegolowe.P_10, CultureInfo.InvariantCulture);
                                                if (String.IsNullOrEmpty(zd_1v3.PozycjeSzczegolowe.P_11))
                                                    row.SetP011Null();
                                                else
                                                    row.P011 = decimal.Parse(zd_1v3.PozycjeSzczegolowe.P_11, CultureInfo.InvariantCulture);

                                                ds_VAT_ZD_1.v1.Addv1Row(row);
                                            }
                                        }

                                        Deklaracja = zd_1v3;

                                        break;
                                }

                                break;
                            case "VAT-ZT (5)":
                                // Unlike VAT-ZD, this attachment produces a single report row per
                                // loaded row, not one per detail entry. The identity columns land
                                // in the P004–P007 slots, and the P009_symbol column is also used.
                                VAT_ZT_v5_2 zt = null;
                                using (XmlReader reader = XmlReader.Create(new StringReader(r["vatzt"].ToString())))
                                {
                                    var s = new XmlSerializer(typeof(VAT_ZT_v5_2));
                                    zt = (VAT_ZT_v5_2)s.Deserialize(reader);
                                }

                                ds_vat_zt = new _ds_VAT_ZT();
                                var zt_row = ds_vat_zt.v5.Newv5Row();
                                zt_row.refnr = r["refnr"].ToString();
                                zt_row.P001 = r["P001"].ToString();
                                // P008 = 1 maps name, symbol and REGON; P008 = 2 maps surname,
                                // first name and birth date. Other values leave these columns
                                // blank.
                                switch ((Int16)r["P008"])
                                {
                                    case 1:
                                        zt_row.P004_nazwa = r["P009_nazwa"].ToString();
                                        zt_row.P005_nazwa = r["P009_symbol"].ToString();
                                        zt_row.P007_regon = r["P009_regon"].ToString();
                                        break;
                                    case 2:
                                        zt_row.P004_nazwisko = r["P009_nazwisko"].ToString();
                                        zt_row.P005_imie = r["P009_imie"].ToString();
                                        zt_row.P006_data_ur = (DateTime)r["P009_data_ur"];

                                        break;
                                }

                                // P_10 is copied as it is, while P_11 is a nullable date, so a
                                // null value becomes a database null instead of being cast.
                                zt_row.P010 = zt.PozycjeSzczegolowe.P_10;
                                if (zt.PozycjeSzczegolowe.P_11==null)
                                    zt_row.SetP011Null();
                                else
                                    zt_row.P011 = (DateTime)zt.PozycjeSzczegolowe.P_11;
                                ds_vat_zt.v5.Addv5Row(zt_row);

                                DataSet = ds_vat_zt;
                                Deklaracja = zt;
                                break;
                            case "VAT-ZZ (5)":
                                // Same flow as VAT-ZT, but it reads the vatzz column and
                                // deserializes with the VAT-ZZ schema class.
                                VAT_ZZ_v5_2_1 zz = null;
                                using (XmlReader reader = XmlReader.Create(new StringReader(r["vatzz"].ToString())))
                                {
                                    var s = new XmlSerializer(typeof(VAT_ZZ_v5_2_1));
                                    zz = (VAT_ZZ_v5_2_1)s.Deserialize(reader);
                                }

                                ds_vat_zz = new _ds_VAT_ZZ();
                                var zz_row = ds_vat_zz.v5.Newv5Row();
                                zz_row.refnr = r["refnr"].ToString();
                                zz_row.P001 = r["P001"].ToString();
                                switch ((Int16)r["P008"])
                                {
                                    case 1:
                                        zz_row.P004_nazwa = r["P009_nazwa"].ToString();
                                        zz_row.P005_nazwa = r["P009_symbol"].ToString();
                                        zz_row.P007_regon = r["P009_regon"].ToString();
                                        break;
                                    case 2:
                                        zz_row.P004_nazwisko = r["P009_nazwisko"].ToString();
                                        zz_row.P005_imie = r["P009_imie"].ToString();
                                        zz_row.P006_data_ur = (DateTime)r["P009_data_ur"];

                                        break;
                                }

                                // P_8 is narrowed to Int16 by an explicit cast. The cast compiles
                                // into an unchecked conversion, so an out-of-range value wraps
                                // instead of throwing.
                                zz_row.P008 = (Int16)zz.PozycjeSzczegolowe.P_8;
                                zz_row.P009 = zz.PozycjeSzczegolowe.P_9;
                                // A null P_10 date is stored as a database null, in the same way
                                // as P_11 for VAT-ZT.
                                if (zz.PozycjeSzczegolowe.P_10==null)
                                    zz_row.SetP010Null();
                                else 
                                    zz_row.P010 = (DateTime)zz.PozycjeSzczegolowe.P_10;

                                ds_vat_zz.v5.Addv5Row(zz_row);

                                DataSet = ds_vat_zz;
                                Deklaracja = zz;
                                break;
                        }
                    }

                }

                // Restoring the cursor has to happen on both the success path and the catch path,
                // because the wait cursor was set before the first statement that can throw.
                _okno.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                _okno.Cursor = Cursors.Default;
                // Errors go to App.OnError with a context phrase, and the early return keeps
                // base.PrepareRaport from running on partly built data.
                App.OnError(_okno, @"generowania raportu", ex);
                return;
            }

            // Runs only when the try block completed, by which point DataSet and Deklaracja hold
            // whatever the last loaded row produced.
            base.PrepareRaport();
        }
    }
}
