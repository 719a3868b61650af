/*
 * Two dialogs. The first extends the period picker: closing with OK builds, checks and stores a
 * JPK file, and the window stays open if that fails. The second only collects six ids for an
 * import. Building a file runs in three steps. First the data and XML are made, and any failure
 * stops there. Then the schema check runs, and its failure only becomes a warning saved with the
 * file. Last, the file is saved in its own transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using pl.gov.briletec.JPK;
using SytaVo.SQL;

namespace SytaVo.JPK
{
    /// <summary>
    /// A new JPK file of the kind chosen in the JPK list: for the period picked here the kind's
    /// procedure gives the data, the file class of the kind and version (JPKBase.Create) makes the
    /// XML from it, checks it with its schema, and pJPK stores it; Jpk_id is the new file's id.
    /// </summary>
    public class frm_jpk_okres_select : SytaVo.Ewidencja.frm_okres_select
    {
        /// <summary>
        /// Stays 0 unless the save commits.
        /// </summary>
        public long Jpk_id { get; private set; }

        public frm_jpk_okres_select(JPKRodzaj rodzaj) : base("frm_jpk_lista", 0)
        {
            Text = rodzaj.Rodzaj + " - " + rodzaj.Nazwa;
            // Runs only when closing with OK and not already cancelled. Setting e.Cancel keeps the
            // window open so another period can be tried.
            FormClosing += delegate (object s, FormClosingEventArgs e)
            {
                if (DialogResult == DialogResult.OK && !e.Cancel)
                    e.Cancel = !Utworz(rodzaj);
            };
        }

        private bool Utworz(JPKRodzaj rodzaj)
        {
            JPKBase jpk;
            string xml;
            Cursor = Cursors.WaitCursor;
            try
            {
                // The kind's procedure is called with the chosen period's id as @okres_id.
                DataSet ds = Procedura.Zestaw(App.SQLConnection, null, rodzaj.Procedura, "@okres_id", Okres.Okres_id);
                jpk = JPKBase.Create(rodzaj.Rodzaj, rodzaj.Wersja, null);
                jpk.LoadData(ds);
                xml = jpk.Serialize();
            }
            catch (Exception ex)
            {
                // The cursor is reset here because the normal reset comes only after the save.
                Cursor = Cursors.Default;
                App.OnError(this, "generowania JPK", ex);
                return false;
            }

            string msg_info = "";
            try
            {
                // A failed validation does not stop the save. Its message is kept, flagged and
                // stored with the file.
                jpk.Validate(xml);
            }
            catch (Exception ex)
            {
                msg_info = ex.Message;
            }

            SqlTransaction trans = null;
            try
            {
                short blad = -255;
                string info = "";
                long jpk_id = 0;
                JPKNaglowekInfo nagl = jpk.NaglowekInfo;
                trans = App.SQLConnection.BeginTransaction();
                // The kind "VAT" sends 0 and every other kind sends 1. A CelZlozenia above 1, such
                // as 2, sends true. The XML is stored as UTF-8 bytes.
                SytaVo.SQL.JPK.pJPK(App.SQLConnection, trans, ref jpk_id, rodzaj.Rodzaj, (short)(rodzaj.Rodzaj == "VAT" ? 0 : 1), (short)rodzaj.Wersja,
                    nagl.KodFormularza.wersjaSchemy, nagl.DataOd, nagl.DataDo, Encoding.UTF8.GetBytes(xml), czy_typ: false, nagl.CelZlozenia > 1, czy_import: false,
                    !string.IsNullOrEmpty(msg_info), msg_info, PS_Usr.Nazwa, null, ref blad, ref info);
                Cursor = Cursors.Default;
                if (blad <= -100)
                {
                    trans.Rollback();
                    MessageBox.Show(this, string.IsNullOrEmpty(info) ? "Wystąpił nieoczekiwany błąd podczas zapisu JPK !" : info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                trans.Commit();
                // Set only after the commit.
                Jpk_id = jpk_id;
                // The validation warning is shown only after a successful save.
                if (!string.IsNullOrEmpty(msg_info))
                    MessageBox.Show(this, msg_info, "Walidacja JPK", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }
            catch (Exception ex)
            {
                // If BeginTransaction itself threw, trans is null and the empty catch swallows the
                // failed rollback.
                try { trans.Rollback(); } catch { }
                Cursor = Cursors.Default;
                App.OnError(this, "zapisu JPK", ex);
                return false;
            }
        }
    }

    /// <summary>
    /// The registers that documents imported from a JPK file go to: type, booking type and VAT
    /// register, for purchases and for sales (pJpkImp2 reads them).
    /// </summary>
    public class frm_jpk_eksport_edit : Form
    {
        /// <summary>
        /// Indexes 0 to 2 hold the purchase type, booking type and register, and 3 to 5 the same
        /// for sales. The properties, names and labels follow this order.
        /// </summary>
        private readonly ComboBox[] _combo = new ComboBox[6];

        public long typ_zak_id { get { return Id(0); } }
        public long typ_ksi_zak_id { get { return Id(1); } }
        public long typ_rej_zak_id { get { return Id(2); } }
        public long typ_spr_id { get { return Id(3); } }
        public long typ_ksi_spr_id { get { return Id(4); } }
        public long typ_rej_spr_id { get { return Id(5); } }

        /// <summary>
        /// A combo with no selection, or with a value that is not a long, gives 0.
        /// </summary>
        private long Id(int i) { return _combo[i].SelectedValue is long ? (long)_combo[i].SelectedValue : 0; }

        public frm_jpk_eksport_edit()
        {
            Name = "frm_jpk_eksport_edit";
            Text = "Import dokumentów z JPK";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            string[] nazwy = { "cmb_typ_zak", "cmb_typ_ksi_zak", "cmb_typ_rej_zak", "cmb_typ_spr", "cmb_typ_ksi_spr", "cmb_typ_rej_spr" };
            string[] opisy = { "Zakup - typ:", "Zakup - typ księgowy:", "Zakup - rejestr:", "Sprzedaż - typ:", "Sprzedaż - typ księgowy:", "Sprzedaż - rejestr:" };
            for (int i = 0; i < 6; i++)
            {
                // Each row is placed 28 pixels below the previous one, so row 5 sits at y 152,
                // above the buttons at 184.
                _combo[i] = new ZenriBex.RalberiaCombo { Name = nazwy[i], DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(160, 12 + 28 * i), Width = 230 };
                Controls.Add(new Label { Text = opisy[i], Location = new System.Drawing.Point(12, 15 + 28 * i), AutoSize = true });
                Controls.Add(_combo[i]);
            }
            var btn_ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(234, 184) };
            var btn_anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(315, 184) };
            Controls.AddRange(new Control[] { btn_ok, btn_anuluj });
            AcceptButton = btn_ok;
            CancelButton = btn_anuluj;
            ClientSize = new System.Drawing.Size(402, 218);
            // The combos are filled on Load. The first failure stops the loop and is reported, the
            // dialog still opens, and the combos from that one on stay unfilled.
            Load += delegate
            {
                try
                {
                    foreach (ComboBox c in _combo)
                        App.ComboLoad(App.SQLConnection, null, c);
                }
                catch (Exception ex)
                {
                    App.OnError(this, "pobierania danych", ex);
                }
            };
        }
    }
}
