/*
 * A dialog that edits six stored settings for one group id: a document type, booking type and VAT
 * register from the combos labelled "Typ zakupu", and the same three from the combos labelled "Typ
 * sprzedaży". When the form is shown, every combo is filled through App.ComboLoad first. Only
 * after that, and only for an id above zero, is the saved row loaded and its ids selected. Picking
 * a zak_cmb_typ item copies its booking and register ids into the two combos below it. OK sends
 * all six ids to pParametryZakDokWew inside one transaction and commits or rolls back according to
 * the returned result code.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using SytaVo;
using SytaVo.Parametry;
using SytaVo.SQL;
using SytaVo.SQL.Typy;

using System.Drawing;

namespace SytaVo.Parametry
{
    /// <summary>
    /// The group id is the only state shared between the loading and saving paths, and only the OK
    /// path sets DialogResult.OK.
    /// </summary>
    public class frm_parametry_zakdokwew_edit : SytaVo.Controls.FormList
    {
        #region Pola i właściwości

        /// <summary>
        /// Set by the constructor and read back through Grupa_id; a value above zero makes OnShown
        /// call data_load, and the same value is passed to the save procedure.
        /// </summary>
        private long _grupa_id;
        public long Grupa_id
        {
            get { return _grupa_id; }
            set { _grupa_id = value; }
        }

        #endregion

        #region Kontruktor i metody inicjalizujące

        /// <summary>
        /// The controls are built before the id is stored, and nothing touches the database here;
        /// all loading waits for OnShown.
        /// </summary>
        public frm_parametry_zakdokwew_edit(long grupa_id)
        {
            InitializeComponent();

            _grupa_id = grupa_id;
        }

        /// <summary>
        /// The combos must be filled before data_load runs, because its SelectedValue assignments
        /// can only select items that are already in the lists. With an id of zero or below, the
        /// combos keep whatever the loaders selected.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            zak_cmb_typ_load();
            zak_cmb_typ_ksi_load();
            zak_cmb_typ_rej_load();
            spr_cmb_typ_load();
            spr_cmb_typ_ksi_load();
            spr_cmb_typ_rej_load();

            if (_grupa_id > 0)
            {
                data_load();
            }
        }

        #endregion

        #region Metody związane z listą combo

        /// <summary>
        /// Each loader follows the same pattern: a wait cursor, one App.ComboLoad call, and the
        /// cursor restored on both paths. Errors are reported and swallowed, so OnShown continues
        /// with the remaining loaders.
        /// </summary>
        private void zak_cmb_typ_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, zak_cmb_typ);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania typów", ex);
            }
        }
        /// <summary>
        /// Owner-draws one list row as four columns: the item text in 250 px, then typ_ksi, typ_rej
        /// and typ_vat in 100 px each in a 7 pt font. With bounds starting at x = 0, the columns
        /// start at 0, 250, 350 and 450 and end at 550, inside the 570 px DropDownWidth. The row
        /// must hold non-null string columns typ_ksi, typ_vat, typ_rej and opis and a long vat_id,
        /// or the casts throw.
        /// </summary>
        private void zak_cmb_typ_DrawItem(object sender, DrawItemEventArgs e)
        {
            // An index of -1 means there is no item to draw, so the handler returns before
            // touching Items.
            if (e.Index < 0) return;
            DataRowView item = zak_cmb_typ.Items[e.Index] as DataRowView;
            string typ_ksi = "";
            string typ_vat = "";
            string typ_rej = "";
            string opis = "";
            long vat_id = 0;

            if (item != null && item.Row != null)
            {
                typ_ksi = (string)item.Row["typ_ksi"];
                typ_vat = (string)item.Row["typ_vat"];
                typ_rej = (string)item.Row["typ_rej"];
                opis = (string)item.Row["opis"];
                vat_id = (long)item.Row["vat_id"];
            }

            // The rectangle starts at the item bounds; each later column is moved right by the
            // previous column's width.
            RectangleF r = e.Bounds;
            r.Width = 250;

            e.DrawBackground();

            Font f = zak_cmb_typ.Font;
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.WordBreak;

            using (Brush bg = new SolidBrush(zak_cmb_typ.ForeColor))
            {
                TextRenderer.DrawText(e.Graphics, zak_cmb_typ.GetItemText(zak_cmb_typ.Items[e.Index]), f, Rectangle.Ceiling(r), zak_cmb_typ.ForeColor, flags);

                r.Location = new PointF(r.Left + r.Width, r.Top);
                r.Width = 100;

                f = new Font(f.FontFamily, 7, FontStyle.Regular);

                // On a selected row the highlight from DrawBackground is kept, so the alternating
                // WhiteSmoke and Window fills are drawn only on unselected rows.
                if ((e.State & DrawItemState.Selected) == 0)
                {
                    using (Brush brush = new SolidBrush(Color.WhiteSmoke))
                        e.Graphics.FillRectangle(brush, r);
                }
                TextRenderer.DrawText(e.Graphics, typ_ksi, f, Rectangle.Ceiling(r), zak_cmb_typ.ForeColor, flags);

                r.Location = new PointF(r.Left + r.Width, r.Top);

                if ((e.State & DrawItemState.Selected) == 0)
                {
                    using (Brush brush = new SolidBrush(SystemColors.Window))
                        e.Graphics.FillRectangle(brush, r);
                }
                TextRenderer.DrawText(e.Graphics, typ_rej, f, Rectangle.Ceiling(r), zak_cmb_typ.ForeColor, flags);


                r.Location = new PointF(r.Left + r.Width, r.Top);

                if ((e.State & DrawItemState.Selected) == 0)
                {
                    using (Brush brush = new SolidBrush(Color.WhiteSmoke))
                        e.Graphics.FillRectangle(brush, r);
                }
                TextRenderer.DrawText(e.Graphics, typ_vat, f, Rectangle.Ceiling(r), zak_cmb_typ.ForeColor, flags);
            }
            e.DrawFocusRectangle();
        }
        /// <summary>
        /// Gives every item a fixed 26 px height, regardless of the ItemHeight of 18 set in the
        /// designer.
        /// </summary>
        private void zak_cmb_typ_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = 26;
        }
        /// <summary>
        /// Wired to SelectedIndexChanged, so it also runs when data_load sets zak_cmb_typ
        /// programmatically. It selects the zak_cmb_typ_ksi and zak_cmb_typ_rej items whose value
        /// equals the chosen row's typ_ksi_id and typ_rej_id. If no item matches, the existing
        /// selection stays.
        /// </summary>
        private void zak_cmb_typ_SelectedValueChanged(object sender, EventArgs e)
        {
            StawkaVAT stawkaVAT = StawkiVAT.Default;

            // When there is no selection or the item is not a DataRowView, nothing is copied.
            if (zak_cmb_typ.SelectedItem is DataRowView)
            {
                try
                {
                    stawkaVAT = StawkiVAT.Get((long)(zak_cmb_typ.SelectedItem as DataRowView)["vat_id"]);
                    string opis = (zak_cmb_typ.SelectedItem as DataRowView)["opis"].ToString();

                    foreach (DataRowView item in zak_cmb_typ_ksi.Items)
                    {
                        // Equals on boxed values is true only when both the type and the value
                        // match, so a long 5 does not match an int 5.
                        if (item[zak_cmb_typ_ksi.ValueMember].Equals((zak_cmb_typ.SelectedItem as DataRowView)["typ_ksi_id"]))
                        {
                            zak_cmb_typ_ksi.SelectedValue = (long)item[zak_cmb_typ_ksi.ValueMember];
                        }
                    }

                    foreach (DataRowView item in zak_cmb_typ_rej.Items)
                    {
                        if (item[zak_cmb_typ_rej.ValueMember].Equals((zak_cmb_typ.SelectedItem as DataRowView)["typ_rej_id"]))
                        {
                            zak_cmb_typ_rej.SelectedValue = (long)item[zak_cmb_typ_rej.ValueMember];
                        }
                    }
                }
                catch (Exception ex)
                {
                    App.OnError(this, "pobrania informacji z typu dokumentu zakupu", ex);
                }
            }
        }

        private void zak_cmb_typ_rej_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, zak_cmb_typ_rej);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania typów rejestru VAT", ex);
            }
        }
        /// <summary>
        /// Unlike the other loaders, this one reports its error with a MessageBox directly instead
        /// of App.OnError.
        /// </summary>
        private void zak_cmb_typ_ksi_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, zak_cmb_typ_ksi);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania typów księgowania !\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void spr_cmb_typ_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, spr_cmb_typ);
                // After filling, the list is set to the item whose value is 0, which is the
                // selection a group with no saved row starts from.
                spr_cmb_typ.SelectedValue = 0;
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania typów dokumentów", ex);
            }
        }
        /// <summary>
        /// Draws the item text in 300 px with Graphics.DrawString, then three small-font columns.
        /// The first, 60 px, shows KRAJ or UE. The second, 60 px, shows Towar, Usługa or Śr. Trw.
        /// The third, 80 px, shows Poz. przych. when czy_inne is set. Every flag column read must
        /// be a non-null bool.
        /// </summary>
        private void spr_cmb_typ_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            DataRowView item = spr_cmb_typ.Items[e.Index] as DataRowView;
            bool czy_kraj = false;
            bool czy_ue = false;
            bool czy_towar = false;
            bool czy_usluga = false;
            bool czy_stw = false;
            bool czy_dokwew = false;
            bool czy_inne = false;

            if (item != null && item.Row != null)
            {
                czy_kraj = (bool)item.Row["czy_kraj"];
                czy_ue = (bool)item.Row["czy_ue"];
                czy_towar = (bool)item.Row["czy_towar"];
                czy_usluga = (bool)item.Row["czy_usluga"];
                czy_stw = (bool)item.Row["czy_stw"];
                czy_dokwew = (bool)item.Row["czy_dokwew"];
                czy_inne = (bool)item.Row["czy_inne"];
            }

            RectangleF r = e.Bounds;
            r.Width = 300;
            Font f = spr_cmb_typ.Font;
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.WordBreak;

            e.DrawBackground();

            using (Brush bg = new SolidBrush(spr_cmb_typ.ForeColor))
            {
                e.Graphics.DrawString(spr_cmb_typ.GetItemText(spr_cmb_typ.Items[e.Index]), spr_cmb_typ.Font, bg, r);

                r.Location = new PointF(r.Left + r.Width, r.Top);
                r.Width = 60;

                f = new Font(f.FontFamily, 7, FontStyle.Regular);

                if ((e.State & DrawItemState.Selected) == 0)
                {
                    using (Brush brush = new SolidBrush(Color.WhiteSmoke))
                        e.Graphics.FillRectangle(brush, r);
                }
                // The checks are ordered, so a row with both czy_kraj and czy_ue set shows only
                // KRAJ; likewise czy_towar wins over czy_usluga, and czy_usluga over czy_stw.
                if (czy_kraj)
                {
                    TextRenderer.DrawText(e.Graphics, "KRAJ", f, Rectangle.Ceiling(r), spr_cmb_typ.ForeColor, flags);
                }
                else if (czy_ue)
                {
                    TextRenderer.DrawText(e.Graphics, "UE", f, Rectangle.Ceiling(r), spr_cmb_typ.ForeColor, flags);
                }
                r.Location = new PointF(r.Left + r.Width, r.Top);

                if ((e.State & DrawItemState.Selected) == 0)
                {
                    using (Brush brush = new SolidBrush(SystemColors.Window))
                        e.Graphics.FillRectangle(brush, r);
                }
                if (czy_towar)
                {
                    TextRenderer.DrawText(e.Graphics, "Towar", f, Rectangle.Ceiling(r), spr_cmb_typ.ForeColor, flags);
                }
                else if (czy_usluga)
                {
                    TextRenderer.DrawText(e.Graphics, "Usługa", f, Rectangle.Ceiling(r), spr_cmb_typ.ForeColor, flags);
                }
                else if (czy_stw)
                {
                    TextRenderer.DrawText(e.Graphics, "Śr. Trw.", f, Rectangle.Ceiling(r), spr_cmb_typ.ForeColor, flags);
                }

                r.Location = new PointF(r.Left + r.Width, r.Top);
                // Columns now start at 0, 300, 360 and 420, so this last, wider column spans 420
                // to 500.
                r.Width = 80;

                if ((e.State & DrawItemState.Selected) == 0)
                {
                    using (Brush brush = new SolidBrush(Color.WhiteSmoke))
                        e.Graphics.FillRectangle(brush, r);
                }
                if (czy_inne)
                {
                    TextRenderer.DrawText(e.Graphics, "Poz. przych.", f, Rectangle.Ceiling(r), spr_cmb_typ.ForeColor, flags);
                }
            }
            e.DrawFocusRectangle();
        }
        private void spr_cmb_typ_rej_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, spr_cmb_typ_rej);
                // As with spr_cmb_typ, the register list is reset to the value 0 after it is
                // filled.
                spr_cmb_typ_rej.SelectedValue = 0;
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania typów rejestru VAT", ex);
            }
        }
        private void spr_cmb_typ_ksi_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, spr_cmb_typ_ksi);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania typów księgowania", ex);
            }
        }
        #endregion

        #region Metody i funkcje obsługi bazy danych

        /// <summary>
        /// Requires exactly one row for _grupa_id. Any other count, including zero, throws into the
        /// catch, where it is reported and the combos keep their loaded state. Setting zak_cmb_typ
        /// first raises its index-changed handler, which auto-fills the booking and register
        /// combos. The next two lines then overwrite those with the stored ids, so saved values win
        /// over the auto-fill.
        /// </summary>
        public void data_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                DataTable tab = ParametryZakDokWew.pParametryZakDokWew_lst(App.SQLConnection, null, _grupa_id);

                if (tab.Rows.Count != 1)
                {
                    throw new ArgumentOutOfRangeException("Procedura pParametryZakDokWew_lst zwróciła nieprawidłową liczbę wierszy (" + tab.Rows.Count + ")");
                }

                DataRow row = tab.Rows[0];

                zak_cmb_typ.SelectedValue = row["zak_typ_id"];
                zak_cmb_typ_ksi.SelectedValue = row["zak_typ_ksi_id"];
                zak_cmb_typ_rej.SelectedValue = row["zak_typ_rej_id"];
                spr_cmb_typ.SelectedValue = row["spr_typ_id"];
                spr_cmb_typ_ksi.SelectedValue = row["spr_typ_ksi_id"];
                spr_cmb_typ_rej.SelectedValue = row["spr_typ_rej_id"];

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }
        #endregion


        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Saves all six ids under one transaction on App.SQLConnection. A combo whose
        /// SelectedValue is null or not a boxed long is sent as 0.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            long grupa_id = _grupa_id;

            // The result starts at -255, so if the procedure leaves it unchanged, the save is
            // treated as an unexpected error.
            short result = -255;
            string resultDescription = "";

            SqlTransaction transaction = null;

            try
            {
                this.Cursor = Cursors.WaitCursor;
                // BeginTransaction requires the shared connection to be open; if it is not, the
                // exception lands in the catch with transaction still null.
                transaction = App.SQLConnection.BeginTransaction();

                ParametryZakDokWew.pParametryZakDokWew(
                                App.SQLConnection, transaction,
                                grupa_id,
                                zak_cmb_typ.SelectedValue is long ? (long)zak_cmb_typ.SelectedValue : 0,
                                zak_cmb_typ_ksi.SelectedValue is long ? (long)zak_cmb_typ_ksi.SelectedValue : 0,
                                zak_cmb_typ_rej.SelectedValue is long ? (long)zak_cmb_typ_rej.SelectedValue : 0,
                                spr_cmb_typ.SelectedValue is long ? (long)spr_cmb_typ.SelectedValue : 0,
                                spr_cmb_typ_ksi.SelectedValue is long ? (long)spr_cmb_typ_ksi.SelectedValue : 0,
                                spr_cmb_typ_rej.SelectedValue is long ? (long)spr_cmb_typ_rej.SelectedValue : 0,
                                ref result, ref resultDescription);
                this.Cursor = Cursors.Default;

                // Result codes are read as ranges. At -255 or below, a generic error is shown.
                // From -254 to -200, the description is shown as a warning; the Yes/No answer is
                // not read, and the dialog stays open. From -199 to -100, an error is shown.
                // Anything above -100, such as 0, commits.
                if (result <= -255)
                {
                    transaction.Rollback();
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if (result <= -200)
                {
                    transaction.Rollback();
                    MessageBox.Show(this, resultDescription, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    return;
                }
                else if (result <= -100)
                {
                    transaction.Rollback();

                    // An empty description falls back to the generic error text.
                    if (String.IsNullOrEmpty(resultDescription))
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show(this, resultDescription, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }
                else
                {
                    // The commit happens before any message, so the info box is shown only after
                    // the change is stored; setting DialogResult to OK tells the caller that the
                    // save succeeded.
                    transaction.Commit();

                    if (!String.IsNullOrEmpty(resultDescription))
                        MessageBox.Show(this, resultDescription, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    _grupa_id = grupa_id;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;

                // Rollback sits in its own try because the transaction can be null here or already
                // finished; a failure there is ignored so the original exception is the one
                // reported.
                try
                {
                    transaction.Rollback();
                }
                catch { }

                App.OnError(this, "zapisu danych", ex);
            }
        }

        #region Kod projektanta

        /// <summary>
        /// Holds designer components and is disposed together with the form in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the six combos in groupBox1 and the two buttons in a panel docked to the
        /// bottom. Only zak_cmb_typ and spr_cmb_typ attach DrawItem, and only zak_cmb_typ attaches
        /// MeasureItem and SelectedIndexChanged.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_parametry_zakdokwew_edit));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.spr_cmb_typ_ksi = new ZenriBex.RalberiaCombo();
            this.label118 = new System.Windows.Forms.Label();
            this.spr_cmb_typ = new ZenriBex.RalberiaCombo();
            this.label120 = new System.Windows.Forms.Label();
            this.label119 = new System.Windows.Forms.Label();
            this.spr_cmb_typ_rej = new ZenriBex.RalberiaCombo();
            this.zak_cmb_typ = new ZenriBex.RalberiaCombo();
            this.zak_cmb_typ_ksi = new ZenriBex.RalberiaCombo();
            this.label114 = new System.Windows.Forms.Label();
            this.label117 = new System.Windows.Forms.Label();
            this.label116 = new System.Windows.Forms.Label();
            this.zak_cmb_typ_rej = new ZenriBex.RalberiaCombo();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1.SuspendLayout();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.spr_cmb_typ_ksi);
            this.groupBox1.Controls.Add(this.label118);
            this.groupBox1.Controls.Add(this.spr_cmb_typ);
            this.groupBox1.Controls.Add(this.label120);
            this.groupBox1.Controls.Add(this.label119);
            this.groupBox1.Controls.Add(this.spr_cmb_typ_rej);
            this.groupBox1.Controls.Add(this.zak_cmb_typ);
            this.groupBox1.Controls.Add(this.zak_cmb_typ_ksi);
            this.groupBox1.Controls.Add(this.label114);
            this.groupBox1.Controls.Add(this.label117);
            this.groupBox1.Controls.Add(this.label116);
            this.groupBox1.Controls.Add(this.zak_cmb_typ_rej);
            this.groupBox1.Location = new System.Drawing.Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(343, 176);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // spr_cmb_typ_ksi
            // 
            this.spr_cmb_typ_ksi.AktywnyMember = "";
            this.spr_cmb_typ_ksi.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.spr_cmb_typ_ksi.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.spr_cmb_typ_ksi.CanWrite = true;
            this.spr_cmb_typ_ksi.DisabledColor = System.Drawing.Color.Gray;
            this.spr_cmb_typ_ksi.DisabledFont = System.Drawing.FontStyle.Regular;
            this.spr_cmb_typ_ksi.FormattingEnabled = true;
            this.spr_cmb_typ_ksi.Location = new System.Drawing.Point(88, 124);
            this.spr_cmb_typ_ksi.Name = "spr_cmb_typ_ksi";
            this.spr_cmb_typ_ksi.Size = new System.Drawing.Size(242, 22);
            this.spr_cmb_typ_ksi.TabIndex = 71;
            this.spr_cmb_typ_ksi.WymaganyValue = null;
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(11, 125);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(56, 13);
            this.label118.TabIndex = 70;
            this.label118.Text = "Typ księg.";
            // 
            // spr_cmb_typ
            // 
            this.spr_cmb_typ.AktywnyMember = "";
            this.spr_cmb_typ.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.spr_cmb_typ.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.spr_cmb_typ.CanWrite = true;
            this.spr_cmb_typ.DisabledColor = System.Drawing.Color.Gray;
            this.spr_cmb_typ.DisabledFont = System.Drawing.FontStyle.Regular;
            this.spr_cmb_typ.DropDownHeight = 114;
            this.spr_cmb_typ.DropDownWidth = 490;
            this.spr_cmb_typ.FormattingEnabled = true;
            this.spr_cmb_typ.IntegralHeight = false;
            this.spr_cmb_typ.Location = new System.Drawing.Point(88, 100);
            this.spr_cmb_typ.Name = "spr_cmb_typ";
            this.spr_cmb_typ.Size = new System.Drawing.Size(242, 22);
            this.spr_cmb_typ.TabIndex = 69;
            this.spr_cmb_typ.WymaganyValue = null;
            this.spr_cmb_typ.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.spr_cmb_typ_DrawItem);
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Location = new System.Drawing.Point(11, 150);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(69, 13);
            this.label120.TabIndex = 66;
            this.label120.Text = "Rejestr sprz.";
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.Location = new System.Drawing.Point(11, 103);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(77, 13);
            this.label119.TabIndex = 68;
            this.label119.Text = "Typ sprzedaży";
            // 
            // spr_cmb_typ_rej
            // 
            this.spr_cmb_typ_rej.AktywnyMember = "";
            this.spr_cmb_typ_rej.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.spr_cmb_typ_rej.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.spr_cmb_typ_rej.CanWrite = true;
            this.spr_cmb_typ_rej.DisabledColor = System.Drawing.Color.Gray;
            this.spr_cmb_typ_rej.DisabledFont = System.Drawing.FontStyle.Regular;
            this.spr_cmb_typ_rej.FormattingEnabled = true;
            this.spr_cmb_typ_rej.Location = new System.Drawing.Point(88, 148);
            this.spr_cmb_typ_rej.Name = "spr_cmb_typ_rej";
            this.spr_cmb_typ_rej.Size = new System.Drawing.Size(242, 22);
            this.spr_cmb_typ_rej.TabIndex = 67;
            this.spr_cmb_typ_rej.WymaganyValue = null;
            // 
            // zak_cmb_typ
            // 
            this.zak_cmb_typ.AktywnyMember = "";
            this.zak_cmb_typ.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.zak_cmb_typ.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.zak_cmb_typ.CanWrite = true;
            this.zak_cmb_typ.DisabledColor = System.Drawing.Color.Gray;
            this.zak_cmb_typ.DisabledFont = System.Drawing.FontStyle.Regular;
            this.zak_cmb_typ.DropDownHeight = 162;
            this.zak_cmb_typ.DropDownWidth = 570;
            this.zak_cmb_typ.IntegralHeight = false;
            this.zak_cmb_typ.ItemHeight = 18;
            this.zak_cmb_typ.Location = new System.Drawing.Point(88, 12);
            this.zak_cmb_typ.Name = "zak_cmb_typ";
            this.zak_cmb_typ.Size = new System.Drawing.Size(242, 24);
            this.zak_cmb_typ.TabIndex = 61;
            this.zak_cmb_typ.WymaganyValue = null;
            this.zak_cmb_typ.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.zak_cmb_typ_DrawItem);
            this.zak_cmb_typ.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.zak_cmb_typ_MeasureItem);
            this.zak_cmb_typ.SelectedIndexChanged += new System.EventHandler(this.zak_cmb_typ_SelectedValueChanged);
            // 
            // zak_cmb_typ_ksi
            // 
            this.zak_cmb_typ_ksi.AktywnyMember = "";
            this.zak_cmb_typ_ksi.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.zak_cmb_typ_ksi.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.zak_cmb_typ_ksi.CanWrite = true;
            this.zak_cmb_typ_ksi.DisabledColor = System.Drawing.Color.Gray;
            this.zak_cmb_typ_ksi.DisabledFont = System.Drawing.FontStyle.Regular;
            this.zak_cmb_typ_ksi.FormattingEnabled = true;
            this.zak_cmb_typ_ksi.Location = new System.Drawing.Point(88, 38);
            this.zak_cmb_typ_ksi.Name = "zak_cmb_typ_ksi";
            this.zak_cmb_typ_ksi.Size = new System.Drawing.Size(242, 22);
            this.zak_cmb_typ_ksi.TabIndex = 65;
            this.zak_cmb_typ_ksi.WymaganyValue = null;
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.Location = new System.Drawing.Point(11, 40);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(56, 13);
            this.label114.TabIndex = 64;
            this.label114.Text = "Typ księg.";
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Location = new System.Drawing.Point(11, 64);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(65, 13);
            this.label117.TabIndex = 62;
            this.label117.Text = "Rejestr zak.";
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Location = new System.Drawing.Point(11, 16);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(62, 13);
            this.label116.TabIndex = 60;
            this.label116.Text = "Typ zakupu";
            // 
            // zak_cmb_typ_rej
            // 
            this.zak_cmb_typ_rej.AktywnyMember = "";
            this.zak_cmb_typ_rej.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.zak_cmb_typ_rej.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.zak_cmb_typ_rej.CanWrite = true;
            this.zak_cmb_typ_rej.DisabledColor = System.Drawing.Color.Gray;
            this.zak_cmb_typ_rej.DisabledFont = System.Drawing.FontStyle.Regular;
            this.zak_cmb_typ_rej.FormattingEnabled = true;
            this.zak_cmb_typ_rej.Location = new System.Drawing.Point(88, 62);
            this.zak_cmb_typ_rej.Name = "zak_cmb_typ_rej";
            this.zak_cmb_typ_rej.Size = new System.Drawing.Size(242, 22);
            this.zak_cmb_typ_rej.TabIndex = 63;
            this.zak_cmb_typ_rej.WymaganyValue = null;
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 182);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(352, 38);
            this.glassPanel1.TabIndex = 2;
            // 
            // btn_anuluj
            // 
            this.btn_anuluj.BackColor = System.Drawing.Color.White;
            this.btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
            this.btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_anuluj.ForeColor = System.Drawing.Color.Black;
            this.btn_anuluj.Image = ((System.Drawing.Image)(resources.GetObject("btn_anuluj.Image")));
            this.btn_anuluj.InnerBorderColor = System.Drawing.Color.Silver;
            this.btn_anuluj.Location = new System.Drawing.Point(4, 4);
            this.btn_anuluj.Name = "btn_anuluj";
            this.btn_anuluj.Size = new System.Drawing.Size(120, 30);
            this.btn_anuluj.TabIndex = 1;
            this.btn_anuluj.Text = "Anuluj";
            this.btn_anuluj.TextDescription = null;
            this.btn_anuluj.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Anuluj;
            this.btn_anuluj.Click += new System.EventHandler(this.btn_anuluj_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ok.BackColor = System.Drawing.Color.White;
            this.btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
            this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_ok.ForeColor = System.Drawing.Color.Black;
            this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
            this.btn_ok.InnerBorderColor = System.Drawing.Color.Silver;
            this.btn_ok.Location = new System.Drawing.Point(227, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // frm_parametry_zakdokwew_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(352, 220);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_parametry_zakdokwew_edit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        /// <summary>
        /// The zak_* combos supply the first three ids passed to pParametryZakDokWew and the spr_*
        /// combos the last three.
        /// </summary>
        private ZenriBex.RalberiaCombo zak_cmb_typ;
        private ZenriBex.RalberiaCombo zak_cmb_typ_ksi;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.Label label116;
        private ZenriBex.RalberiaCombo zak_cmb_typ_rej;
        private ZenriBex.RalberiaCombo spr_cmb_typ_ksi;
        private System.Windows.Forms.Label label118;
        private ZenriBex.RalberiaCombo spr_cmb_typ;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.Label label119;
        private ZenriBex.RalberiaCombo spr_cmb_typ_rej;

        #endregion
    }
}
