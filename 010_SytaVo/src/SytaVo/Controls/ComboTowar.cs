/*
 * A combo box that picks a Towar through a separate selection window rather than its own drop-down
 * list. ShowWyborForm opens that window at the control's screen position, passing it the host
 * form's document type, the current item and the nullable Czy* flags, with the typed text as its
 * symbol filter. The host form is disabled while the window is open and re-enabled when it closes,
 * and an OK result with a chosen item goes to SetItem. GetItemById loads a single record by id,
 * and GetItemText shows its name.
 */
using System.Collections.Generic;
using System.Drawing;
using SytaVo.Controls;
using SytaVo.Towary;
using SytaVo.Classes;
using System.Data.SqlClient;
using SytaVo.SQL;
using System.Windows.Forms;
using System.ComponentModel;
using Towar = SytaVo.Classes.Towar;

namespace SytaVo.Controls
{
  public class ComboTowar : ComboFormSelectorClassBase<Towar>
  {
    protected override Form ShowWyborForm(string filtr)
    {
      // dokTyp keeps its default unless the host form is a BaseForm.
      Obiekt dokTyp = default(SytaVo.SQL.Obiekt);
      if (this.FindForm() is BaseForm)
        dokTyp = (this.FindForm() as BaseForm).DokTyp;

      frm_towar_select_small okno_towar_wybor = App.OknoGlowne.ShowMdiChildForm<frm_towar_select_small>(
        new frm_towar_select_small(
          dokTyp,
          this.SelectedItemID,
          this._selectedItem,
          this.CzyTowar,
          this.CzyZamiennik,
          this.CzyKomplet,
          this.CzyOpakowanie,
          this.CzyFast
        ),
        this.PointToScreen(Point.Empty),
        OknoGlowneForm.ShowMdiChildFormTryb.CloseOld
      );

      okno_towar_wybor.FiltrSymbol = filtr;
      okno_towar_wybor.FormClosed += (sender, e) =>
      {
        // The host form is re-enabled whatever the result is, so it cannot stay locked after the
        // window closes.
        this.FindForm().Enabled = true;
        this.DroppedDown = false;

        // The control may be disposed while the window was open, so SetItem runs only on a live
        // control.
        if (!this.IsDisposed)
        {
          if (okno_towar_wybor.DialogResult == DialogResult.OK && okno_towar_wybor.Pozycja != null)
            this.SetItem(okno_towar_wybor.Pozycja);
        }
      };
      okno_towar_wybor.Show();
      okno_towar_wybor.Activate();
      // The host form is disabled only after Show; the FormClosed handler above undoes this.
      this.FindForm().Enabled = false;

      return okno_towar_wybor;
    }

    [DefaultValue(null)]
    public bool? CzyKomplet { get; set; }

    [DefaultValue(null)]
    public bool? CzyZamiennik { get; set; }

    [DefaultValue(null)]
    public bool? CzyTowar { get; set; }

    [DefaultValue(null)]
    public bool? CzyOpakowanie { get; set; }

    [DefaultValue(null)]
    public bool? CzyFast { get; set; }

    /// <summary>
    /// Zwraca tekst pozycji
    /// </summary>
    protected override string GetItemText(Towar obiekt)
    {
      return obiekt.Nazwa;
    }

    /// <summary>
    /// Zwraca produkt danego id lub null
    /// </summary>
    protected override Towar GetItemById(long id)
    {
      // The id is the only filter passed, and the first returned row is used, or null if there is
      // none.
      List<Towar> lista = Towar.Parse(SytaVo.SQL.Towar.pTowar_lst(App.SQLConnection, null, id, null, null, null, null, null, null, 0, 0, false, 0, false));
      if (lista.Count > 0)
        return lista[0];

      return null;
    }

  }
}
