/*
 * Holds the outcome of a card payment (amount, payment type, terminal, and either a terminal
 * response or a manual or none marker) and saves it to the database for one supported document
 * type. The terminal constructor always marks the result as Terminal, and the other constructor
 * leaves POSResult null. Update calls a stored procedure inside the caller's transaction and rolls
 * that transaction back on every failure path, so when it returns false the transaction is already
 * rolled back.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using SytaVo.SQL;
using POS.BaseClasses;

namespace SytaVo.Classes
{
    public class FormPlatnoscKartaPlatniczaResult
    {
        public enum ResultTyp { None, Manual, Terminal };

        public decimal Kwota { get; }
        public Platnosc Platnosc_typ { get; }
        public SQL.Typy.KomputerTP Terminal { get; }
        public DoPaymentResult POSResult { get; }
        public ResultTyp Result { get; }

        public FormPlatnoscKartaPlatniczaResult(decimal kwota, Platnosc platnosc_typ, SQL.Typy.KomputerTP terminal, DoPaymentResult pOSResult)
        {
            this.Kwota = kwota;
            this.Platnosc_typ = platnosc_typ;
            this.Terminal = terminal;
            this.POSResult = pOSResult;
            this.Result = ResultTyp.Terminal;
        }
        
        /// <summary>
        /// Used when there is no terminal response; POSResult stays null, so Update sends an empty
        /// card string.
        /// </summary>
        public FormPlatnoscKartaPlatniczaResult(decimal kwota, Platnosc platnosc_typ, SQL.Typy.KomputerTP terminal, ResultTyp result)
        {
            this.Kwota = kwota;
            this.Platnosc_typ = platnosc_typ;
            this.Terminal = terminal;
            this.Result = result;
        }

        /// <summary>
        /// Returns true on success; for any document type other than KaPrZestawienie it throws
        /// NotSupportedException without touching the transaction.
        /// </summary>
        public bool Update(Form okno, Obiekt obiekt, long obiekt_id, SqlTransaction transakcja)
        {
            switch (obiekt)
            {
                case Obiekt.KaPrZestawienie:
                    try
                    {
                        long dokspr_plat_id = 0;
                        string errorBlad = "";
                        // errorParam is passed by ref, and after the call any value at or below
                        // -100 is treated as an error.
                        short errorParam = -255;
                        // The terminal id falls back to 0 when there is no terminal. The card text
                        // is the authorization code padded to 10 characters, then the card number:
                        // code "AB12" with number "1234" gives "AB12      1234". The manual flag
                        // is true only for ResultTyp.Manual.
                        SytaVo.SQL.DokSpr.pDokSprPlatTP(App.SQLConnection, transakcja,
                            ref dokspr_plat_id, obiekt_id, PS_Usr.UsrId, this.Kwota, this.Terminal?.Komputer_tp_id ?? 0, this.POSResult != null ? this.POSResult.AutorizationCode.PadRight(10, ' ') + this.POSResult.Card.Number : "", this.Result == ResultTyp.Manual, false,
                            ref errorParam, ref errorBlad);

                        if (errorParam <= -100)
                        {
                            transakcja.Rollback();
                            okno.Cursor = Cursors.Default;
                            if (string.IsNullOrEmpty(errorBlad)) MessageBox.Show(okno, "Wystąpił nieoczekiwany błąd podczas aktualizacji danych karty płatniczej !", 
                                "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            else MessageBox.Show(okno, errorBlad, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        return true;
                    }
                    catch (System.Exception ex)
                    {
                        // The rollback is wrapped so that a second failure here cannot hide the
                        // original exception, which is then reported.
                        try { transakcja.Rollback(); }
                        catch { }
                        okno.Cursor = Cursors.Default;
                        App.OnError(okno, "aktualizacji danych karty płatniczej", ex);
                        return false;
                    }

                default:
                    throw new System.NotSupportedException("Nieobsługiwany typ dokumentu [" + obiekt + "]");
            }
        }
    }
}
