/*
 * Handles much of the counterparty list form's behaviour. On the consent grid, it deals with
 * clicks and offers a context action that withdraws or restores a consent through a stored
 * procedure. That call runs inside a transaction loop and repeats when the user confirms a
 * warning. It loads only the active details tab, runs the group filter panel and saves EDI
 * identifier and folder data. It also sorts the account column with a custom comparer. Interface
 * properties expose the selected rows to callers. Most handlers take the counterparty id from the
 * single selected row of dtg_lista, and use 0 when zero or several rows are selected. The
 * _edi_identyfikatorChanged flag carries unsaved identifier edits between the TextChanged and
 * Leave handlers.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using ZenriBex;
using System.Drawing.Printing;
using Microsoft.Reporting.WinForms;
using System.Linq;
using System.ServiceModel;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Sys;
using SytaVo.SQL.User;
using miroTra.Classes;
using SytaVo.SQL.Typy;

namespace SytaVo.Kontrahenci
{
  public partial class frm_kontrahent_lista : FormList, SysRunInterface, ISysRunEdiFolder, IObiektAtr
  {
    /// <summary>
    /// A right-click picks the row under the pointer before the menu is built. The consent
    /// cancel/restore item is added only when exactly one row ends up selected. A right-click
    /// outside any row still shows the prepared menu for the current selection.
    /// </summary>
    private void dtg_zgoda_MouseClick(object sender, MouseEventArgs e)
    {
      dtg_zgoda.Select();
      if (e.Button == MouseButtons.Right && e.Clicks == 1)
      {
        DataGridView.HitTestInfo hittest = dtg_zgoda.HitTest(e.X, e.Y);
        if (hittest.RowIndex >= 0)
        {
          // Clicking a row that is already part of a multi-selection keeps the whole selection.
          // Clicking an unselected row replaces the selection with that row.
          if (!dtg_zgoda.Rows[hittest.RowIndex].Selected)
          {
            dtg_zgoda.ClearSelection();
          }
          dtg_zgoda.Rows[hittest.RowIndex].Selected = true;
        }

        ContextMenuStrip contextMenuStrip = PrepareContextMenu();

        if (dtg_zgoda.SelectedRows.Count == 1)
        {
          // The flag picks the action. True means the consent is already cancelled, so the item
          // restores it. False means the item cancels it.
          var czy_zgoda_del = (bool)dtg_zgoda.SelectedRows[0].Cells[dtg_zgoda_czy_zgoda_del.Index].Value;
          contextMenuStrip.Items.Add(new ToolStripSeparator());
          contextMenuStrip.Items.Add(czy_zgoda_del ? "Wznów zgodę" : "Anuluj zgodę",
                                     czy_zgoda_del ? Images.Synchonize : Images.Cancel, (ss, ee) =>
                                     {
                                       // For a restore, data stays null. For a cancel, it holds
                                       // the withdrawal date chosen in the dialog.
                                       DateTime? data = null;
                                       if (czy_zgoda_del)
                                       {
                                         if (MessageBox.Show("Czy przywrócić wybraną zgodę ?", "Wznów zgodę", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                                           return;
                                       }
                                       else
                                       {
                                         // The date dialog opens at today. Closing it with
                                         // anything but OK abandons the action before any database
                                         // work.
                                         using (frm_data_select frm = new frm_data_select("Podaj datę wycofania zgody", DateTime.Today, DateTime.MinValue, DateTime.MaxValue, 0, 0))
                                         {
                                           if (frm.ShowDialog() == DialogResult.OK)
                                           {
                                             data = frm.Data;
                                           }
                                           else
                                           {
                                             return;
                                           }
                                         }
                                       }
                                       SqlTransaction tran = null;
                                       try
                                       {
                                         string komunikat = "";
                                         // blad starts at -255, which is the value the
                                         // unknown-error branch catches.
                                         short blad = -255;
                                         short OkBtn = 0;

                                         // Each pass opens a new transaction, calls the procedure
                                         // and sorts blad into ranges. At or below -255 is an
                                         // unknown error. From -254 to -200 is a question. From
                                         // -199 to -100 is an error with a message. Above -100 is
                                         // success, which commits. The loop repeats only while
                                         // OkBtn is nonzero.
                                         do
                                         {
                                           Cursor = Cursors.WaitCursor;
                                           tran = App.SQLConnection.BeginTransaction();
                                           // blad is passed by ref and is not reset between
                                           // passes, so a repeat pass hands the procedure the code
                                           // it returned last time.
                                           SysRodo.pSysRodoUndo(App.SQLConnection, tran,
                                             (long)dtg_zgoda.SelectedRows[0].Cells[dtg_zgoda_rodo_id.Index].Value, data,
                                             PS_Usr.Nazwa, ref blad, ref komunikat);
                                           Cursor = Cursors.Default;
                                           if (blad <= -255) //nieznany blad
                                           {
                                             tran.Rollback();
                                             MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas " + (czy_zgoda_del ? "przywrócenia" : "wycofania") + " zgody !",
                                                 "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                             OkBtn = 0;
                                             // In a do-while loop, continue jumps to the
                                             // condition, and OkBtn 0 ends the loop.
                                             continue;
                                           }
                                           else if (blad <= -200) //Pytanie
                                           {
                                             tran.Rollback();
                                             // Answering Yes stores the question code in OkBtn,
                                             // for example -200. The while condition then holds
                                             // and the call repeats. Answering No ends the loop.
                                             if (MessageBox.Show(this, komunikat, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                             {
                                               OkBtn = blad;
                                             }
                                             else
                                             {
                                               OkBtn = 0;
                                             }
                                             continue;
                                           }
                                           else if (blad <= -100) //komunikat + rollback
                                           {
                                             tran.Rollback();
                                             // When the procedure returns no message, a generic
                                             // error text built from the action name is shown
                                             // instead.
                                             if (string.IsNullOrEmpty(komunikat))
                                             {
                                               MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas " + (czy_zgoda_del ? "przywrócenia" : "wycofania") + " zgody !",
                                                   "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                             }
                                             else
                                             {
                                               MessageBox.Show(this, komunikat, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                             }

                                             OkBtn = 0;
                                             continue;
                                           }

                                           // Success commits first and then shows any message the
                                           // procedure returned as information.
                                           tran.Commit();
                                           if (!string.IsNullOrEmpty(komunikat))
                                           {
                                             MessageBox.Show(this, komunikat, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                           }
                                           OkBtn = 0;
                                           // The consent grid is reloaded through the
                                           // single-argument overload, using the consent's rodo_id
                                           // from the selected row.
                                           dtg_zgoda_load((long)dtg_zgoda.SelectedRows[0].Cells[dtg_zgoda_rodo_id.Index].Value);
                                         } while (OkBtn != 0);
                                       }
                                       catch (Exception er)
                                       {
                                         // The rollback has its own try because tran may be null
                                         // or already finished. A failure there must not hide the
                                         // original error, which App.OnError then reports.
                                         Cursor = Cursors.Default;
                                         try
                                         {
                                           tran.Rollback();
                                         }
                                         catch
                                         {
                                         }
                                         App.OnError(this, (czy_zgoda_del ? "przywrócenia" : "wycofania") + " zgody", er);
                                       }
                                     });
        }

        contextMenuStrip.Show(dtg_zgoda, e.Location);
      }
    }

    /// <summary>
    /// A double-click selects only the row under the pointer and raises EditItemClick.
    /// Double-clicks outside rows do nothing.
    /// </summary>
    private void dtg_zgoda_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      DataGridView.HitTestInfo hittest = dtg_zgoda.HitTest(e.X, e.Y);
      if (hittest.RowIndex >= 0)
      {
        dtg_zgoda.ClearSelection();
        dtg_zgoda.Rows[hittest.RowIndex].Selected = true;

        if (EditItemClick != null)
        {
          EditItemClick(this, e);
        }
      }
    }

    private void dtg_zgoda_SelectionChanged(object sender, EventArgs e)
    {
      OnTopMenuItemsChanged();
    }

    /// <summary>
    /// Fills the six purchase/sale type text boxes from pKontrahentTypKsi_lst. Only a result of
    /// exactly one row is shown. Zero or several rows clear every box.
    /// </summary>
    private void typ_ksi_load(long kontrahent_id)
    {
      Cursor = Cursors.WaitCursor;
      try
      {
        DataTable dt = SytaVo.SQL.Kontrahenci.TypKsi.pKontrahentTypKsi_lst(App.SQLConnection, null, kontrahent_id);

        if (dt.Rows.Count == 1)
        {
          // Values are read by column ordinal, and a database null becomes an empty string through
          // DBNull.ToString.
          txt_zak_typ.Text = dt.Rows[0].ItemArray[dt.Columns["zak_typ"].Ordinal].ToString();
          txt_zak_typ_ksi.Text = dt.Rows[0].ItemArray[dt.Columns["zak_typ_ksi"].Ordinal].ToString();
          txt_zak_typ_rej.Text = dt.Rows[0].ItemArray[dt.Columns["zak_typ_rej"].Ordinal].ToString();
          txt_spr_typ.Text = dt.Rows[0].ItemArray[dt.Columns["spr_typ"].Ordinal].ToString();
          txt_spr_typ_ksi.Text = dt.Rows[0].ItemArray[dt.Columns["spr_typ_ksi"].Ordinal].ToString();
          txt_spr_typ_rej.Text = dt.Rows[0].ItemArray[dt.Columns["spr_typ_rej"].Ordinal].ToString();
        }
        else
        {
          txt_zak_typ.Text = ""; 
          txt_zak_typ_ksi.Text = ""; 
          txt_zak_typ_rej.Text = ""; 
          txt_spr_typ.Text = "";    
          txt_spr_typ_ksi.Text = "";    
          txt_spr_typ_rej.Text = ""; 
        }

        Cursor = Cursors.Default;
      }
      catch (Exception er)
      {
        Cursor = Cursors.Default;
        App.OnError(this, "pobierania typu ksi.", er);
      }
    }

    private void btn_typksi_edit_Click(object sender, EventArgs e)
    {
      // With no single selected row, the editor opens with kontrahent_id 0.
      long kontrahent_id = 0;
      if (dtg_lista.SelectedRows.Count == 1)
      {
        kontrahent_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value;
      }
        // The editor opens as an MDI child. Its FormClosed handler re-enables this form. It
        // reloads the type fields only when the editor closed with OK and this form has not been
        // disposed meanwhile.
        App.OknoGlowne.ShowMdiChildForm<frm_kontrahent_typ_ksi_edit>(new frm_kontrahent_typ_ksi_edit(kontrahent_id), this).FormClosed += (ss, ee) =>
        {
          Enabled = true;
          var frm = ss as frm_kontrahent_typ_ksi_edit;
          if (IsDisposed == false && frm != null && frm.DialogResult == DialogResult.OK)
          {
            typ_ksi_load(kontrahent_id);
          }
        };
      // The form stays disabled while the editor is open, and only the closing handler above
      // enables it again.
      Enabled = false;
    }

    private void btn_analiza_drukuj_Click(object sender, EventArgs e)
    {
      // Printing needs analysis rows and exactly one selected counterparty. The report gets that
      // row's id, name, NIP and address.
      if (dtg_analiza_dok.Rows.Count > 0 && dtg_lista.SelectedRows.Count == 1)
      {
        WdrAnaliza raport = new WdrAnaliza(this, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value, dtg_lista.SelectedRows[0].Cells[dtg_lista_nazwa.Index].Value.ToString(), dtg_lista.SelectedRows[0].Cells[dtg_lista_nip.Index].Value.ToString(), dtg_lista.SelectedRows[0].Cells[dtg_lista_adres.Index].Value.ToString());
        Drukuj(sender, e, raport, false);
      }
    }

    //Krótka obrona przed modyfikacjami CheckBox
    private void chb_readonly_CheckedChanged(object sender, EventArgs e)
    {
      (sender as CheckBox).CheckedChanged -= chb_readonly_CheckedChanged;
      (sender as CheckBox).Checked = !(sender as CheckBox).Checked;
      (sender as CheckBox).CheckedChanged += chb_readonly_CheckedChanged;
    }

    /// <summary>
    /// Only the tab being shown is loaded, and it is reloaded every time the tab changes. The
    /// groups tab loads both groups and attributes. The document tab loads document descriptions
    /// and the ksi types.
    /// </summary>
    private void tabc_szczegoly_SelectedIndexChanged(object sender, EventArgs e)
    {
      long kontrahent_id = 0;

      if (dtg_lista.SelectedRows.Count == 1)
      {
        kontrahent_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value;
      }

      if (tabc_szczegoly.SelectedTab == tabp_adres)
        dtg_adres_load(kontrahent_id);
      else if (tabc_szczegoly.SelectedTab == tabp_crm)
        dtg_crm_load(kontrahent_id);
      else if (tabc_szczegoly.SelectedTab == tabp_kontakt)
        dtg_kontakt_load(kontrahent_id);
      else if (tabc_szczegoly.SelectedTab == tabp_grupa)
      {
        dtg_grupy_load(kontrahent_id);
        dtg_atrybuty_load(kontrahent_id);
      }
      else if (tabc_szczegoly.SelectedTab == tabp_analiza)
        dtg_analiza_load(kontrahent_id);
      else if (tabc_szczegoly.SelectedTab == tabp_dokopis)
      {
        dtg_dokopis_load(0, kontrahent_id);
        typ_ksi_load(kontrahent_id);
      }
      else if (tabc_szczegoly.SelectedTab == tab_bank)
        dtg_bank_load(0, kontrahent_id);
      else if (tabc_szczegoly.SelectedTab == tab_cennik)
        dtg_cennik_load(0, kontrahent_id);
      else if (tabc_szczegoly.SelectedTab == tabp_rodo)
        dtg_zgoda_load(0, kontrahent_id);
    }

    /// <summary>
    /// Toggles the group filter panel. The group list is fetched only while the grid has no
    /// DataSource. A "wybrany" bool column, default false, is added if the query lacks it.
    /// </summary>
    private void filtr_btn_grupa_Click(object sender, EventArgs e)
    {
      if (filtr_pan_grupa.Visible)
      {
        filtr_pan_grupa.Visible = false;
      }
      else
      {
        filtr_pan_grupa.Visible = true;
        if (filtr_dtg_grupa.DataSource == null)
        {
          try
          {
            Cursor = Cursors.WaitCursor;

            DataTable dt = SytaVo.SQL.Kontrahenci.Grupa.pKontrahentGrupa_lst(App.SQLConnection, null, 0, 0);

            if (!dt.Columns.Contains("wybrany"))
            {
              dt.Columns.Add(new DataColumn("wybrany", typeof(bool)) { DefaultValue = false });
            }

            filtr_dtg_grupa.DataSource = dt;
            foreach (var ro in filtr_dtg_grupa.Rows)
            {
              DataGridViewRow row = (DataGridViewRow)ro;
              // Each row is styled from its own columns. Size sets the font size. Bold and italic
              // are OR-ed, so bold true and italic false gives Bold | Regular, which is Bold
              // because Regular is zero. The colour column holds an HTML colour string.
              row.DefaultCellStyle.Font = new Font(filtr_dtg_grupa.DefaultCellStyle.Font.FontFamily, (int)row.Cells[filtr_dtg_grupa_size.Index].Value, (((bool)row.Cells[filtr_dtg_grupa_bold.Index].Value) ? FontStyle.Bold : FontStyle.Regular) | (((bool)row.Cells[filtr_dtg_grupa_italic.Index].Value) ? FontStyle.Italic : FontStyle.Regular));
              row.DefaultCellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml(row.Cells[filtr_dtg_grupa_kolor.Index].Value.ToString());
              row.Height = 22;
            }
            Cursor = Cursors.Default;
          }
          catch
          {
            Cursor = Cursors.Default;
          }
        }
      }
    }

    private void filtr_dtg_grupa_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
      // Only clicks in the checkbox column count. The value is flipped by hand, and the
      // counterparty list is reloaded at once.
      if (e.RowIndex >= 0 && e.ColumnIndex == filtr_dtg_grupa_wybrany.Index)
      {
        filtr_dtg_grupa[e.ColumnIndex, e.RowIndex].Value = (bool)filtr_dtg_grupa[e.ColumnIndex, e.RowIndex].Value ? false : true;

        // The filter counts as active when at least one group is checked. The button image shows
        // that state.
        bool filtrAktywny = false;
        foreach (DataGridViewRow row in filtr_dtg_grupa.Rows)
        {
          if ((bool)row.Cells[filtr_dtg_grupa_wybrany.Index].Value)
          {
            filtrAktywny = true;
            break;
          }
        }

        filtr_btn_grupa.Image = filtrAktywny ? Properties.Resources.fontmatrix : Properties.Resources.filtr;

        dtg_lista_load();
      }
    }

    /// <summary>
    /// Unchecks every group, resets the button image and reloads the list without a group filter.
    /// </summary>
    private void filtr_btn_grupa_del_Click(object sender, EventArgs e)
    {
      foreach (DataGridViewRow row in filtr_dtg_grupa.Rows)
      {
        row.Cells[filtr_dtg_grupa_wybrany.Index].Value = false;
      }

      filtr_btn_grupa.Image = Properties.Resources.filtr;

      dtg_lista_load();
    }

    #region Dane EDI (Edytor 2)
    /// <summary>
    /// The identifier is saved on leaving the box, but only when its text changed and exactly one
    /// counterparty is selected. Otherwise the flag is cleared and the pending edit is dropped.
    /// </summary>
    private void txt_edi_identyfikator_Leave(object sender, EventArgs e)
    {
      if (dtg_lista.SelectedRows.Count == 1 && _edi_identyfikatorChanged)
      {
        zapiszEDI((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value);
      }
      else
      {
        _edi_identyfikatorChanged = false;
      }
    }

    private void txt_edi_identyfikator_TextChanged(object sender, EventArgs e)
    {
      // Any change to the text sets the flag, including text set by code.
      _edi_identyfikatorChanged = true;
    }

    /// <summary>
    /// Each folder button passes set_edi_folder its own target text box. The save still writes all
    /// four EDI fields.
    /// </summary>
    private void btn_edi_folder_in_Click(object sender, EventArgs e)
    {
      if (dtg_lista.SelectedRows.Count == 1)
      {
        set_edi_folder((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value, sender, txt_edi_folder_in);
      }
    }

    private void btn_edi_folder_in_after_Click(object sender, EventArgs e)
    {
      if (dtg_lista.SelectedRows.Count == 1)
      {
        set_edi_folder((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value, sender, txt_edi_folder_in_after);
      }
    }

    private void btn_edi_folder_out_Click(object sender, EventArgs e)
    {
      if (dtg_lista.SelectedRows.Count == 1)
      {
        set_edi_folder((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value, sender, txt_edi_folder_out);
      }
    }

    private void txt_edi_folder_in_KeyUp(object sender, KeyEventArgs e)
    {
      // Delete clears the folder box and saves straight away. This needs a TextBox sender, one
      // selected row and the KontrahenciEDIFolder permission.
      if (sender is TextBox && e.KeyCode == Keys.Delete && dtg_lista.SelectedRows.Count == 1 && PS_Usr.Prawo(UsrPrawa.Uprawnienie.KontrahenciEDIFolder))
      {
        (sender as TextBox).Text = "";
        // This reads the single selected row.
        zapiszEDI((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value);
      }
    }

    /// <summary>
    /// The folder dialog starts at the box's current path. On OK the chosen path goes into the box
    /// and all EDI data is saved. On cancel both the box and the database stay unchanged.
    /// </summary>
    private void set_edi_folder(long kontrahent_id, object sender, TextBox destination)
    {
      using (FolderBrowserDialog folderSelectDialog = new FolderBrowserDialog())
      {
        folderSelectDialog.SelectedPath = destination.Text;
        if (folderSelectDialog.ShowDialog() == DialogResult.OK)
        {
          destination.Text = folderSelectDialog.SelectedPath;
          zapiszEDI(kontrahent_id);
        }
      }
    }

    /// <summary>
    /// Saves the identifier and three folders from the text boxes, not from the list, in one
    /// transaction. A ret at or below -100 rolls back and shows the message, or a generic one when
    /// it is empty. Any other value commits, clears the change flag and reloads the list for this
    /// id.
    /// </summary>
    private void zapiszEDI(long kontrahent_id)
    {
      SqlTransaction tran = null;
      try
      {
        Cursor = Cursors.WaitCursor;

        // ret starts at -155, which falls in the error range.
        short ret = -155;
        string komunikat = "";

        tran = App.SQLConnection.BeginTransaction();

        SQL.Kontrahent.pKontrahentEDI(App.SQLConnection, tran, kontrahent_id, txt_edi_identyfikator.Text, txt_edi_folder_in.Text, txt_edi_folder_in_after.Text, txt_edi_folder_out.Text, PS_Usr.UsrId, PS_Usr.Nazwa, ref ret, ref komunikat);

        if (ret <= -100)
        {
          tran.Rollback();
          Cursor = Cursors.Default;
          if (string.IsNullOrEmpty(komunikat))
          {
            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podaczas zapisu danych EDI", "Dane EDI", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          else
          {
            MessageBox.Show(this, komunikat, "Foldery", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }
        else
        {
          tran.Commit();
          Cursor = Cursors.Default;
          if (!string.IsNullOrEmpty(komunikat))
          {
            MessageBox.Show(this, komunikat, "Dane EDI", MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
          _edi_identyfikatorChanged = false;
          dtg_lista_load(kontrahent_id);
        }
      }
      catch (Exception er)
      {
        // Rollback can itself throw, for example when tran is still null, so it is swallowed
        // before the error is reported.
        try { tran.Rollback(); }
        catch { }
        Cursor = Cursors.Default;
        App.OnError(this, "zapisu danych EDI", er);
      }
    }
    #endregion

    #region Właściwości interfejsu SysRunInterface
    public long OkresId
    {
      get
      {
        // Returns the id of the current period held by App.
        return App.OkresBierzacy.Okres_id;
      }
    }

    /// <summary>
    /// Holds one kontrahent_id per selected row, in SelectedRows order, and is empty when nothing
    /// is selected.
    /// </summary>
    public DDane DDok
    {
      get
      {
        DDane o = new DDane();
        foreach (DataGridViewRow g in dtg_lista.SelectedRows)
        {
          o.Add((long)g.Cells[dtg_lista_kontrahent_id.Index].Value);
        }
        return o;
      }
    }

    public DDane DPoz
    {
      get
      {
        // Always a new empty DDane.
        return new DDane();
      }
    }
    #endregion

    #region Właściwości interfejsu ISysRunEdiFolder
    /// <summary>
    /// All three folder properties read the list row's cells, not the text boxes. They return null
    /// unless exactly one row is selected. A database null becomes an empty string.
    /// </summary>
    public string FolderIn
    {
      get
      {
        if (dtg_lista.SelectedRows.Count == 1)
        {
          return dtg_lista.SelectedRows[0].Cells[dtg_lista_edi_folder_in.Index].Value.ToString();
        }
        return null;
      }
    }

    public string FolderInAfter
    {
      get
      {
        if (dtg_lista.SelectedRows.Count == 1)
        {
          return dtg_lista.SelectedRows[0].Cells[dtg_lista_edi_folder_in_after.Index].Value.ToString();
        }
        return null;
      }
    }

    public string FolderOut
    {
      get
      {
        if (dtg_lista.SelectedRows.Count == 1)
        {
          return dtg_lista.SelectedRows[0].Cells[dtg_lista_edi_folder_out.Index].Value.ToString();
        }
        return null;
      }
    }
    #endregion

    #region Attrybuty obiektu
    /// <summary>
    /// Holds the id last announced to attribute listeners and is updated by
    /// OnSelectedAtrObiektChanged.
    /// </summary>
    public long AtrDane_id { get; set; }

    /// <summary>
    /// Always false.
    /// </summary>
    public bool AtrCzyObiektPoz { get { return false; } }

    public event EventHandler SelectedAtrObiektChanged;

    public bool ShowEditForm
    {
      get { return showObiektAttr; }
    }

    /// <summary>
    /// The event fires only when it has subscribers and the selected id differs from AtrDane_id, or
    /// when force is set. The id is 0 unless exactly one row is selected. For example, going from 5
    /// to 7 raises the event, and reselecting 7 does not unless force is true. AtrDane_id is
    /// updated even when nobody subscribes.
    /// </summary>
    private void OnSelectedAtrObiektChanged(object sender, EventArgs e, bool force = false)
    {
      long AtrId = 0;
      if (SelectedAtrObiektChanged != null)
      {
        if (dtg_lista.SelectedRows.Count == 1)
        {
          AtrId = (long)(dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value);
        }
        if (AtrId != AtrDane_id)
        {
          AtrDane_id = AtrId;
          SelectedAtrObiektChanged(this, EventArgs.Empty);
        }
        else if (force)
        {
          SelectedAtrObiektChanged(this, EventArgs.Empty);
        }
      }
      AtrDane_id = AtrId;
    }
    #endregion

    /// <summary>
    /// Sorting the account column toggles its direction: Ascending turns into Descending, and None
    /// or Descending turns into Ascending. The rows are ordered with KontoComparrer, and the bound
    /// table is replaced with a sorted copy. Other columns keep the grid's default sorting.
    /// </summary>
    private void dtg_lista_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
      if (e.ColumnIndex == dtg_lista_konto.Index)
      {
        var direction = dtg_lista_konto.HeaderCell.SortGlyphDirection;

        if (direction == System.Windows.Forms.SortOrder.Ascending)
          direction = System.Windows.Forms.SortOrder.Descending;
        else
          direction = System.Windows.Forms.SortOrder.Ascending;

        // Assumes the grid is bound through a BindingSource that wraps a DataTable.
        var source = dtg_lista.DataSource as BindingSource;

        var tabela = source.DataSource as DataTable;
        
        var resultTable = tabela.AsEnumerable()
                                .OrderBy(item => item["konto"], new KontoComparrer(direction))
                                .Select(row => row)
                                .AsDataView().ToTable();

        source.DataSource = resultTable;
        // The glyph is set after rebinding, so the next header click reads the new direction.
        dtg_lista_konto.HeaderCell.SortGlyphDirection = direction;
      }
    }

    /// <summary>
    /// Disposes the designer components container before the base form cleanup.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
