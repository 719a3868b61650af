/*
 * Builds a report of a stored taxpayer account check from one database row holding raw JSON plus
 * the checked account, its flag, an identifier and the check date. PrepareRaport merges that row
 * into the typed DataSet, deserializes the JSON into KontrahentCheck and takes the first subject,
 * if any, as the data source. A status text and a hex colour string are chosen from
 * accountAssigned or, when that is empty, from whether a subject exists. One naglowek row is then
 * written with "-" for every missing subject field, and up to ten account numbers go into
 * rachunki. Any exception resets the cursor, is reported through App.OnError and skips
 * base.PrepareRaport.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using System.IO;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Kontrahenci
{
    public class WdrKontrahentCheck : eBiznesRaport
    {
        /// <summary>
        /// Both ids are passed unchanged to rKontrahentCheck to select the stored check.
        /// </summary>
        long _kontrahent_id;
        long _check_id;
        public override string Nazwa { get { return "Wynik weryfikacji konta podatnika"; } }
        override public string Raport { get { return GetType().Namespace + ".rap_kontrahent_check.rdlc"; } }
        public WdrKontrahentCheck(Form okno,long kontrahent_id,long check_id) : base(okno) 
        {
            DataSet = new ds_kontrahent_check();
            _kontrahent_id = kontrahent_id;
            _check_id = check_id;
        }
        public override void PrepareRaport()
        {
            try
            {
                _okno.Cursor = Cursors.WaitCursor;

                // Only the first returned row is read below; an empty result makes Rows[0] throw,
                // which the catch block reports.
                DataSet raport = Kontrahent.rKontrahentCheck(App.SQLConnection,_kontrahent_id,_check_id);
                ((ds_kontrahent_check)DataSet).json.Merge(raport.Tables[0], false, MissingSchemaAction.Ignore);

                var json = new DataContractJsonSerializer(typeof(KontrahentCheck));
                var dane = ((ds_kontrahent_check)DataSet).json.Rows[0].Field<string>("json");
                // The stored text is encoded as UTF-8 before the data contract serializer reads
                // it.
                KontrahentCheck k = (KontrahentCheck)json.ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(dane)));

                // sub stays null when subjects is null or empty, and every later use checks it.
                Subject sub = null;
                if (k.result.subjects != null && k.result.subjects.Any())
                {
                    sub = k.result.subjects[0];
                }

                //Sekcja headera
                string info = "";
                // infovat holds a hex colour string that goes into the header row next to info.
                string infovat = "";
                // A non-empty accountAssigned decides on its own, and a value other than TAK or
                // NIE leaves both strings empty; e.g. an empty accountAssigned with one subject
                // gives "Figuruje w rejestrze VAT" with #238500.
                if (!string.IsNullOrEmpty(k.result.accountAssigned))
                {
                    //Rachunek na wykazie
                    if (k.result.accountAssigned == "TAK")
                    {
                        info = "Figuruje w rejestrze VAT - Status podatnika: Czynny";
                        infovat = "#238500";
                    }
                    //Rachunek nie na wykazie
                    else if(k.result.accountAssigned == "NIE")
                    {
                        info = "Błąd (API), konto należy sprawdzić na stronie ministerstwa!";
                        infovat = "#d80000";
                    }

                }
                else if (sub != null)
                {
                    info = "Figuruje w rejestrze VAT";
                    infovat = "#238500";
                }
                else
                {
                    info = "Rachunek nie figuruje na wykazie";
                    infovat = "#d80000";
                }


                //Ustalam nagłówek
                ds_kontrahent_check.naglowekDataTable naglowek = ((ds_kontrahent_check)DataSet).naglowek;
                string konto = ((ds_kontrahent_check)DataSet).json.Rows[0].Field<string>("konto");
                // Field<bool> and Field<DateTime> throw on a DBNull value, and that exception is
                // reported by the catch block.
                bool konto_ok = ((ds_kontrahent_check)DataSet).json.Rows[0].Field<bool>("konto_ok");
                string id = ((ds_kontrahent_check)DataSet).json.Rows[0].Field<string>("identyfikator");
                DateTime data = ((ds_kontrahent_check)DataSet).json.Rows[0].Field<DateTime>("data_check");
                // The arguments follow the column order of the generated AddnaglowekRow method.
                naglowek.AddnaglowekRow(konto, konto_ok, id, data, info,infovat,
                    sub?.name ?? "-",
                    sub?.nip ?? "-",
                    sub?.pesel ?? "-",
                    sub?.statusVat ?? "-",
                    sub?.regon ?? "-",
                    sub?.krs ?? "-",
                    sub?.workingAddress ?? "-",
                    sub?.residenceAddress ?? "-",
                    sub?.registrationLegalDate ?? "-",
                    sub?.registrationDenialDate ?? "-",
                    sub?.registrationDenialBasis ?? "-",
                    sub?.removalDate ?? "-",
                    sub?.removalBasis ?? "-",
                    sub?.restorationDate ?? "-",
                    sub?.restorationBasis ?? "-"
                    );

                //Sekcja listy rachunków
                if(sub != null && k.result.subjects[0].accountNumbers != null)
                {
                    //Wydruk tylko pierwszych 10 rachunkóW
                    int ii = 0;
                    // Example: a subject with 14 account numbers yields rows for only the first
                    // 10.
                    foreach (var r in k.result.subjects[0].accountNumbers)
                    {
                        ((ds_kontrahent_check)DataSet).rachunki.AddrachunkiRow(r);
                        ii++;
                        if (ii == 10) { break; }
                    } 
                }

                _okno.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                _okno.Cursor = Cursors.Default;
                App.OnError(_okno, "generowania raportu", ex);
                return;
            }
            // Reached only when no exception occurred.
            base.PrepareRaport();
        }
    }
}
