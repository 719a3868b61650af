/*
 * Main MDI window logic that opens and places child forms. Most Show_ methods keep one instance
 * per form type in a field. A repeated call activates the live instance and ignores the new
 * arguments. A new form is built, positioned by UstawForme and then shown. UstawForme converts a
 * requested point into MDI client coordinates and shifts product pickers away from the price
 * calculator strip. For the sales and purchase editors it also attaches a FormClosed handler. The
 * price calculator is the exception: it is reused by feeding it new data, and it sits inside the
 * window along the bottom edge. The constructor sets the toolbar icons, applies the display mode
 * and maps each document type to edit and preview handlers.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using SytaVo.Classes;
using SytaVo.Kontrahenci;
using SytaVo.DokSpr;
using SytaVo.DokZak;
using SytaVo.DokZao;
using SytaVo.DokKas;
using SytaVo.DokBank;
using SytaVo.DokZad;
using SytaVo.Finanse;
using SytaVo.Towary;
using SytaVo.Parametry;
using SytaVo.Ewidencja;
using SytaVo.Controls;
using SytaVo.SQL;
namespace SytaVo
{
public partial class frm__okno_glowne : OknoGlowneForm
{
#region frm_parametry_podatnicy
    /// <summary>
    /// Opens the taxpayer parameters form, or brings the open one to the front. If a form is still
    /// open, podatnik_id is ignored and the form opened earlier keeps its own taxpayer.
    /// </summary>
    public frm_parametry_podatnicy Show_frm_parametry_podatnicy(long podatnik_id)
    {
        #region ...
        // A closed modeless form is disposed but stays referenced by the field. The IsDisposed
        // check makes such a form count as absent, so a new one is built instead of activating a
        // dead object.
        if (_frm_parametry_podatnicy !=null && !_frm_parametry_podatnicy.IsDisposed)
        {
            _frm_parametry_podatnicy.Activate();
            return _frm_parametry_podatnicy;
        }
        // The order matters: UstawForme sets MdiParent, StartPosition and Location before Show, so
        // the form first appears already placed inside the main window.
        _frm_parametry_podatnicy = new frm_parametry_podatnicy(podatnik_id);
        UstawForme(_frm_parametry_podatnicy);
        _frm_parametry_podatnicy.Show();
        return _frm_parametry_podatnicy;
        #endregion
    }
#endregion
#region frm_parametry_baza_edit
    /// <summary>
    /// Single-instance editor for a database entry. baza_id, symbol and nazwa reach the constructor
    /// only when no live instance exists.
    /// </summary>
    public frm_parametry_baza_edit Show_frm_parametry_baza_edit(long baza_id, string symbol, string nazwa)
    {
        #region ...
        if (_frm_parametry_baza_edit !=null && !_frm_parametry_baza_edit.IsDisposed)
        {
            _frm_parametry_baza_edit.Activate();
            return _frm_parametry_baza_edit;
        }
        _frm_parametry_baza_edit = new frm_parametry_baza_edit(baza_id, symbol, nazwa);
        UstawForme(_frm_parametry_baza_edit);
        _frm_parametry_baza_edit.Show();
        return _frm_parametry_baza_edit;
        #endregion
    }
#endregion
#region frm_parametry_waluta_edit
    /// <summary>
    /// Same single-instance pattern. waluta_id only matters when a new form is created.
    /// </summary>
    public frm_parametry_waluta_edit Show_frm_parametry_waluta_edit(long waluta_id)
    {
        #region ...
        if (_frm_parametry_waluta_edit !=null && !_frm_parametry_waluta_edit.IsDisposed)
        {
            _frm_parametry_waluta_edit.Activate();
            return _frm_parametry_waluta_edit;
        }
        _frm_parametry_waluta_edit = new frm_parametry_waluta_edit(waluta_id);
        UstawForme(_frm_parametry_waluta_edit);
        _frm_parametry_waluta_edit.Show();
        return _frm_parametry_waluta_edit;
        #endregion
    }
#endregion
#region frm_finDok
    /// <summary>
    /// Opens the financial document list with null as its constructor argument. A second call just
    /// activates the existing list.
    /// </summary>
    public frm_fin_dok_lista Show_frm_fin_dok_lista()
    {
        #region ...
        if (_frm_fin_dok_lista !=null && !_frm_fin_dok_lista.IsDisposed)
        {
            _frm_fin_dok_lista.Activate();
            return _frm_fin_dok_lista;
        }
        _frm_fin_dok_lista = new frm_fin_dok_lista(null);
        UstawForme(_frm_fin_dok_lista);
        _frm_fin_dok_lista.Show();
        return _frm_fin_dok_lista;
        #endregion
    }
    /// <summary>
    /// Numbering form for a financial document. plan_id, findok_id and data apply only when it
    /// opens fresh. While it is open, a call for a different document returns the form opened
    /// earlier.
    /// </summary>
    public frm_fin_dok_numeruj Show_frm_fin_dok_numeruj(long plan_id, long findok_id, DateTime data)
    {
        #region ...
        if (_frm_fin_dok_numeruj !=null && !_frm_fin_dok_numeruj.IsDisposed)
        {
            _frm_fin_dok_numeruj.Activate();
            return _frm_fin_dok_numeruj;
        }
        _frm_fin_dok_numeruj = new frm_fin_dok_numeruj(plan_id, findok_id, data);
        UstawForme(_frm_fin_dok_numeruj);
        _frm_fin_dok_numeruj.Show();
        return _frm_fin_dok_numeruj;
        #endregion
    }
#endregion

#region frm_finZapisy
    /// <summary>
    /// Single-instance entry list. It takes no arguments, so reusing the open window loses nothing.
    /// </summary>
    public frm_fin_zapisy Show_frm_fin_zapisy()
    {
        #region ...
        if (_frm_fin_zapisy !=null && !_frm_fin_zapisy.IsDisposed)
        {
            _frm_fin_zapisy.Activate();
            return _frm_fin_zapisy;
        }
        _frm_fin_zapisy = new frm_fin_zapisy();
        UstawForme(_frm_fin_zapisy);
        _frm_fin_zapisy.Show();
        return _frm_fin_zapisy;
        #endregion
    }
#endregion
#region frm_fin_obroty
    /// <summary>
    /// Single-instance turnover form with no arguments.
    /// </summary>
    public frm_fin_obroty Show_frm_fin_obroty()
    {
        #region ...
        if (_frm_fin_obroty !=null && !_frm_fin_obroty.IsDisposed)
        {
            _frm_fin_obroty.Activate();
            return _frm_fin_obroty;
        }
        _frm_fin_obroty = new frm_fin_obroty();
        UstawForme(_frm_fin_obroty);
        _frm_fin_obroty.Show();
        return _frm_fin_obroty;
        #endregion
    }
#endregion
#region frm_finplan_poz_edit
    /// <summary>
    /// The nullable ids are passed through to the constructor unchanged. Only one position editor
    /// can be open at a time, so editing a second position activates the first.
    /// </summary>
    public frm_finplan_poz_edit Show_frm_finplan_poz_edit(long plik_poz_id, Int64? plik_poz_id_tmp, Int64? plan_poz_id_nad, long plik_id, bool czy_analityka_add)
    {
        #region ...
        if (_frm_finplan_poz_edit !=null && !_frm_finplan_poz_edit.IsDisposed)
        {
            _frm_finplan_poz_edit.Activate();
            return _frm_finplan_poz_edit;
        }
        _frm_finplan_poz_edit = new frm_finplan_poz_edit(plik_poz_id, plik_poz_id_tmp, plan_poz_id_nad, plik_id, czy_analityka_add);
        UstawForme(_frm_finplan_poz_edit);
        _frm_finplan_poz_edit.Show();
        return _frm_finplan_poz_edit;
        #endregion
    }
#endregion
#region frm_finplan_edit
    /// <summary>
    /// Plan editor. plan_id is used only when no live instance exists.
    /// </summary>
    public frm_finplan_edit Show_frm_finplan_edit(long plan_id)
    {
        #region ...
        if (_frm_finplan_edit !=null && !_frm_finplan_edit.IsDisposed)
        {
            _frm_finplan_edit.Activate();
            return _frm_finplan_edit;
        }
        _frm_finplan_edit = new frm_finplan_edit(plan_id);
        UstawForme(_frm_finplan_edit);
        _frm_finplan_edit.Show();
        return _frm_finplan_edit;
        #endregion
    }
#endregion
#region frm_finplan
    /// <summary>
    /// Single-instance plan window with no arguments.
    /// </summary>
    public frm_finplan Show_frm_finplan()
    {
        #region ...
        if (_frm_finplan !=null && !_frm_finplan.IsDisposed)
        {
            _frm_finplan.Activate();
            return _frm_finplan;
        }
        _frm_finplan = new frm_finplan();
        UstawForme(_frm_finplan);
        _frm_finplan.Show();
        return _frm_finplan;
        #endregion
    }
#endregion
#region frm_finskor_lista
    /// <summary>
    /// Single-instance list with no arguments.
    /// </summary>
    public frm_finskor_lista Show_frm_finskor_lista()
    {
        #region ...
        if (_frm_finskor_lista !=null && !_frm_finskor_lista.IsDisposed)
        {
            _frm_finskor_lista.Activate();
            return _frm_finskor_lista;
        }
        _frm_finskor_lista = new frm_finskor_lista();
        UstawForme(_frm_finskor_lista);
        _frm_finskor_lista.Show();
        return _frm_finskor_lista;
        #endregion
    }
#endregion
#region frm_finskor_edit
    /// <summary>
    /// skor_id and plan_id apply only to a newly built editor.
    /// </summary>
    public frm_finskor_edit Show_frm_finskor_edit(long skor_id, long plan_id)
    {
        #region ...
        if (_frm_finskor_edit !=null && !_frm_finskor_edit.IsDisposed)
        {
            _frm_finskor_edit.Activate();
            return _frm_finskor_edit;
        }
        _frm_finskor_edit = new frm_finskor_edit(skor_id, plan_id);
        UstawForme(_frm_finskor_edit);
        _frm_finskor_edit.Show();
        return _frm_finskor_edit;
        #endregion
    }
#endregion
#region frm_finDef
    /// <summary>
    /// Single-instance definitions window.
    /// </summary>
    public frm_fin_definicje Show_frm_fin_definicje()
    {
        #region ...
        if (_frm_fin_definicje !=null && !_frm_fin_definicje.IsDisposed)
        {
            _frm_fin_definicje.Activate();
            return _frm_fin_definicje;
        }
        _frm_fin_definicje = new frm_fin_definicje();
        UstawForme(_frm_fin_definicje);
        _frm_fin_definicje.Show();
        return _frm_fin_definicje;
        #endregion
    }
#endregion
#region frm_finfolder_edit
    /// <summary>
    /// folder_id applies only when the editor is created.
    /// </summary>
    public frm_finfolder_edit Show_frm_finfolder_edit(long folder_id)
    {
        #region ...
        if (_frm_finfolder_edit !=null && !_frm_finfolder_edit.IsDisposed)
        {
            _frm_finfolder_edit.Activate();
            return _frm_finfolder_edit;
        }
        _frm_finfolder_edit = new frm_finfolder_edit(folder_id);
        UstawForme(_frm_finfolder_edit);
        _frm_finfolder_edit.Show();
        return _frm_finfolder_edit;
        #endregion
    }
#endregion
#region frm_doktyp_edit
    /// <summary>
    /// Document type editor. typ_id is ignored while an instance is open.
    /// </summary>
    public frm_doktyp_edit Show_frm_doktyp_edit(long typ_id)
    {
        #region ...
        if (_frm_doktyp_edit !=null && !_frm_doktyp_edit.IsDisposed)
        {
            _frm_doktyp_edit.Activate();
            return _frm_doktyp_edit;
        }
        _frm_doktyp_edit = new frm_doktyp_edit(typ_id);
        UstawForme(_frm_doktyp_edit);
        _frm_doktyp_edit.Show();
        return _frm_doktyp_edit;
        #endregion
    }
#endregion
#region frm_finDziennik_edit
    /// <summary>
    /// Journal editor. dziennik_id is ignored while an instance is open.
    /// </summary>
    public frm_fin_dziennik_edit Show_frm_fin_dziennik_edit(long dziennik_id)
    {
        #region ...
        if (_frm_fin_dziennik_edit !=null && !_frm_fin_dziennik_edit.IsDisposed)
        {
            _frm_fin_dziennik_edit.Activate();
            return _frm_fin_dziennik_edit;
        }
        _frm_fin_dziennik_edit = new frm_fin_dziennik_edit(dziennik_id);
        UstawForme(_frm_fin_dziennik_edit);
        _frm_fin_dziennik_edit.Show();
        return _frm_fin_dziennik_edit;
        #endregion
    }
#endregion
#region frm_finRapPoz
    /// <summary>
    /// Report position editor. All four arguments are used only on creation, so an open editor
    /// keeps its original position and report.
    /// </summary>
    public frm_finRapPoz_edit Show_frm_finRapPoz_edit(long finrap_poz_id, long finrap_poz_id_tmp, bool podrzedny, long finrap_id)
    {
        #region ...
        if (_frm_finRapPoz_edit !=null && !_frm_finRapPoz_edit.IsDisposed)
        {
            _frm_finRapPoz_edit.Activate();
            return _frm_finRapPoz_edit;
        }
        _frm_finRapPoz_edit = new frm_finRapPoz_edit(finrap_poz_id, finrap_poz_id_tmp, podrzedny, finrap_id);
        UstawForme(_frm_finRapPoz_edit);
        _frm_finRapPoz_edit.Show();
        return _frm_finRapPoz_edit;
        #endregion
    }
#endregion
#region frm_finRap
    /// <summary>
    /// The report list instance is cached in the field _frm_finBil, not in a field named after the
    /// form type.
    /// </summary>
    public frm_finRap_lista Show_frm_finRap_lista()
    {
        #region ...
        if (_frm_finBil !=null && !_frm_finBil.IsDisposed)
        {
            _frm_finBil.Activate();
            return _frm_finBil;
        }
        _frm_finBil = new frm_finRap_lista();
        UstawForme(_frm_finBil);
        _frm_finBil.Show();
        return _frm_finBil;
        #endregion
    }
#endregion
#region frm_finRoz_lista
    /// <summary>
    /// Single-instance list with no arguments.
    /// </summary>
    public frm_finRoz_lista Show_frm_finRoz_lista()
    {
        #region ...
        if (_frm_finRoz_lista !=null && !_frm_finRoz_lista.IsDisposed)
        {
            _frm_finRoz_lista.Activate();
            return _frm_finRoz_lista;
        }
        _frm_finRoz_lista = new frm_finRoz_lista();
        UstawForme(_frm_finRoz_lista);
        _frm_finRoz_lista.Show();
        return _frm_finRoz_lista;
        #endregion
    }
#endregion
#region frm_finDekretDef_lista
    /// <summary>
    /// The cache field is named _frm_finDekretDef_lista, while the method and form type use
    /// fin_dekret_def.
    /// </summary>
    public frm_fin_dekret_def_lista Show_frm_fin_dekret_def_lista()
    {
        #region ...
        if (_frm_finDekretDef_lista !=null && !_frm_finDekretDef_lista.IsDisposed)
        {
            _frm_finDekretDef_lista.Activate();
            return _frm_finDekretDef_lista;
        }
        _frm_finDekretDef_lista = new frm_fin_dekret_def_lista();
        UstawForme(_frm_finDekretDef_lista);
        _frm_finDekretDef_lista.Show();
        return _frm_finDekretDef_lista;
        #endregion
    }
#endregion
#region frm_kalkulator_cen
    /// <summary>
    /// Unlike the other Show_ methods, a live calculator is not just activated: SetData pushes the
    /// new owner and arguments into it. A disposed instance is dropped so a new one is created.
    /// </summary>
    public frm_kalkulator_cen Show_frm_kalkulator_cen(Form owner, KalkulatorEventArgs e)
    {
        #region ...
        if (_frm_kalkulator_cen != null)
        {
            if (!_frm_kalkulator_cen.IsDisposed)
            {
                _frm_kalkulator_cen.SetData(owner, e);
                return _frm_kalkulator_cen;
            }
            else
                _frm_kalkulator_cen = null;
        }

        _frm_kalkulator_cen = new frm_kalkulator_cen();

        // Requests a point at the bottom of the window. For example, with a display rectangle 700
        // high and a calculator 120 high, Y is 700 - 120 - 1 = 579. UstawForme sends this form to
        // the base placement after adding panel2's width plus 4 to X.
        UstawForme(_frm_kalkulator_cen, new Point(0, this.DisplayRectangle.Height - _frm_kalkulator_cen.Height - 1));

        // The calculator spans the window width minus the right-hand panel and its horizontal
        // margin. For example, 1200 - 250 - 6 = 944.
        _frm_kalkulator_cen.Width = this.DisplayRectangle.Width - panel2.Width - panel2.Margin.Horizontal;

        // TopLevel must be false before Parent is set, because WinForms refuses to add a top-level
        // form as a child control. The calculator is therefore a plain child of this window, not
        // an MDI child.
        _frm_kalkulator_cen.TopLevel = false;
        _frm_kalkulator_cen.StartPosition = FormStartPosition.Manual;
        _frm_kalkulator_cen.Parent = this;
        _frm_kalkulator_cen.TopMost = true;
        // Data is loaded before the first Show, the same way the reuse branch loads it.
        _frm_kalkulator_cen.SetData(owner, e);
        _frm_kalkulator_cen.Show();
        return _frm_kalkulator_cen;
        #endregion
    }
    /// <summary>
    /// Closes a live calculator and clears the field in every case. The next
    /// Show_frm_kalkulator_cen then builds a new one instead of reusing a disposed form.
    /// </summary>
    public void Hide_frm_kalkulator_cen()
    {
        #region ...
        if (_frm_kalkulator_cen !=null)
        {
            if (!_frm_kalkulator_cen.IsDisposed)
            {
                _frm_kalkulator_cen.Close();
            }
            _frm_kalkulator_cen = null;
        }
        #endregion
    }
#endregion
       
    /// <summary>
    /// Factory the base class calls to get the contractor selection form for a given id and filter
    /// text.
    /// </summary>
    public override Form CreateFormWyborKontrahenta(long kontrahent_id, string filtr)
    {
        return new frm_kontrahent_select(kontrahent_id, filtr);
    }
    /// <summary>
    /// Linear scan of the MDI children. The match is on exact runtime type, so a subclass of typ
    /// does not count. Returns the first match, or null if there is none.
    /// </summary>
    public Form IsFormOpened(Type typ)
    {
        #region ...
        foreach (Form form in this.MdiChildren)
        {
            if (form.GetType() == typ) return form;
        }
        return null;
        #endregion
    }

    /// <summary>
    /// Point.Empty means no position was requested, so UstawForme falls back to the default corner.
    /// </summary>
    private void UstawForme(Form forma)
    {
        #region ...
        UstawForme(forma, Point.Empty);
        #endregion
    }
    /// <summary>
    /// Three routes. The wait form is centred on the screen. The calculator goes to the base class
    /// placement. Every other form becomes a manually placed MDI child. After placement, the sales
    /// and purchase editors get their close handler.
    /// </summary>
    public override void UstawForme(Form forma, Point punkt)
    {
        #region ...
        if (forma is frm_wait)
        {
            forma.StartPosition = FormStartPosition.CenterScreen;
            forma.MdiParent = this;
        }
        else if (forma != _frm_kalkulator_cen)
        {
            forma.StartPosition = FormStartPosition.Manual;
            forma.MdiParent = this;

            if (punkt.IsEmpty)
            {
                // Default corner: 2,2 in terminal display mode and 10,10 otherwise.
                if (App.CurrentDisplayMode == FormDisplayMode.Terminal)
                    forma.Location = new Point(2, 2);
                else
                    forma.Location = new Point(10, 10);
            }
            else
            {
                // Converts a screen point to client coordinates. The window X plus 8 is
                // subtracted, and the right panel width too when that panel is visible. For
                // example, point 500,400 with window X 100, panel 200 wide and topManu 60 high
                // gives 192,340. X is kept at least 10.
                punkt.X -= (this.Location.X + 8);
                if (panel2.Visible)
                    punkt.X -= panel2.Width;
                if (punkt.X < 10)
                    punkt.X = 10;
                punkt.Y -= topManu.Height;

                //jeżeli forma przesłonie prostokąt przeznaczony na kalkulator cen, to przesuń ją w górę
                if (forma is frm_towar_select &&
                    punkt.Y + forma.Height > Screen.PrimaryScreen.WorkingArea.Height - 74 - frm_kalkulator_cen.DefaultSize.Height)
                {
                    // The product picker is flipped above the anchor point: Y moves up by its own
                    // height plus 25. The threshold also reserves the calculator's default height
                    // above the bottom band of 74. For example, with a working area 1040 high and
                    // a calculator 120 high the threshold is 846. A form 300 high at Y 600 ends at
                    // 900, so it moves to Y 275.
                    punkt.X -= 1;
                    punkt.Y -= 25 + forma.Height;
                }
                else if (forma is frm_towar_select_magazyn ||
                    forma is frm_towar_select_small)
                {
                    //jeżeli forma przesłonie prostokąt przeznaczony na kalkulator cen, to przesuń ją w górę
                    if (punkt.Y + forma.Height > Screen.PrimaryScreen.WorkingArea.Height - 74)
                    {
                        // These two pickers flip upward the same way, but the threshold only
                        // reserves the band of 74 at the bottom, not the calculator height.
                        punkt.X -= 1;
                        punkt.Y -= 25 + forma.Height;
                    }
                }
                forma.Location = punkt;
            }
        }
        else
        {
            // The calculator's X offset is added only when a point was given. An empty point goes
            // to the base unchanged.
            var p = punkt;
            if (!p.IsEmpty)
                p.X += panel2.Width + 4; //odsunąć żeby nie był przykryty przez panel z prawej
            base.UstawForme(forma, p);
        }

        // Removing the handler before adding it means that repeated UstawForme calls on the same
        // editor leave exactly one subscription, so the close logic runs once.
        if (forma is frm_dok_spr_edit s)
        {
            s.FormClosed -= _frm_dok_spr_edit_FormClosed;
            s.FormClosed += _frm_dok_spr_edit_FormClosed;
            return;
        }
        if (forma is frm_dok_zak_edit d)
        {
            d.FormClosed -= _frm_dok_zak_edit_FormClosed;
            d.FormClosed += _frm_dok_zak_edit_FormClosed;
        }
        #endregion
    }
    /// <summary>
    /// Centres form over form_center and converts the result through the point overload. A form
    /// wider than the reference shifts left, and one taller than the reference gets a zero vertical
    /// offset, so its top lines up with the reference top.
    /// </summary>
    public override void UstawForme(Form form, Form form_center)
    {
        #region ...
        Point punkt;
        if (form_center == this)
        {
            // For the main window itself, the start is the default MDI location moved down by the
            // menu height. This offsets the menu subtraction applied a few lines below.
            var p = DefaultMdiFormLocation;
            p.Y += topManu.Height;
            punkt = p;
        }
        else
        {
            punkt = form_center.PointToScreen(Point.Empty);
        }
        // Horizontal centring. For example, a reference 800 wide and a form 400 wide add 200 to X.
        // If the form's right edge would pass the usable MDI width, X falls back to the default
        // location.
        punkt.X += (form_center.Width - form.Width) / 2;
        if (punkt.X - (panel2.Visible ? panel2.Width : 0) + form.Width > GetMdiChildMaxSize().Width)
            punkt.X = DefaultMdiFormLocation.X;

        // Vertical centring. For example, a reference 600 high and a form 700 high give max(-50,
        // 0) = 0, so no downward offset is added.
        punkt.Y = punkt.Y - topManu.Height + Math.Max((form_center.Height - form.Height) / 2, 0);
        UstawForme(form, punkt);

        #endregion
    }
    /// <summary>
    /// The usable child area is the base size minus the right panel width when it is visible and
    /// minus the top menu height. The centring overload checks right edges against this size.
    /// </summary>
    public override Size GetMdiChildMaxSize()
    {
        #region ...
        var size = base.GetMdiChildMaxSize();
        size.Width -= (panel2.Visible ? panel2.Width : 0);
        size.Height -= topManu.Height;
        return size;
        #endregion
    }

    Size _appInfoNameSize = new Size(200, 30);
    Size _appInfoValueSize = new Size(100, 30);

    /// <summary>
    /// InitializeComponent must run first, because the lines below use designer-created controls
    /// such as panel2, topManu and the toolbar buttons.
    /// </summary>
    public frm__okno_glowne()
    {
        #region ...
        InitializeComponent();
        WersjaCheckWorker.DoWork += new DoWorkEventHandler(CheckVersionThead);

        // Setting SmallChange to the toolbar height makes one vertical scroll step move by a full
        // toolbar height.
        topMenuStandard.VerticalScroll.SmallChange = topMenuStandard.Height;
        topMenuStandard_REFRESH.Image = Images.Refresh;
        topMenuStandard_ADD.Image = Images.Create;
        topMenuStandard_EDIT.Image = Images.Edit;
        topMenuStandard_DEL.Image = Images.Del;
        topMenuStandard_PreView.Image = Images.Preview;
        topMenuStandard_SELECT.Image = Images.Select;
        topMenuStandard_PRINT.Image = Images.Print;
        topMenuStandard_CLOSE.Image = Images.Close;
        topMenuStandard_OPEN.Image = Images.Open;
        topMenuStandard_KPiR.Image = Images.KPiR;
        topMenuStandard_KPiR_DEL.Image = Images.KPiRDel;

        topMenuStandard_FILES.Image = Images.Copy;
        topMenuStandard_NOTES.Image = Images.Notes;

        // The handler is subscribed before CurrentDisplayMode is assigned below, so a change event
        // raised by that assignment reaches App_DisplayModeChanged.
        App.CurrentDisplayModeChanged += new EventHandler(App_DisplayModeChanged);

        // The terminal command-line flag changes the default mode before it is applied as the
        // current mode.
        if (Program.CMD_terminal)
        { App.DefaultDisplayMode = FormDisplayMode.Terminal; }

        App.CurrentDisplayMode = App.DefaultDisplayMode;
        App.CMD_wew = Program.CMD_wew;
        TopMenuStandardClear();
        lbl_firma.Text = "";
        SetWindowText(this, false);

        // Edit handlers: each document type maps to a lambda that opens its editor for
        // e.Doknag_id. Most editors take a trailing false here and true in the preview set, and
        // the bank editor uses TrybEdit instead. Some pass e.BaseForm as the centring reference,
        // some pass this, and the others pass no reference.
        AddSupportedEditFormsHandler(Obiekt.DokumentSprzedazy, (sender, e) => ShowMdiChildForm<frm_dok_spr_edit>(new frm_dok_spr_edit(e.Doknag_id, 0, false, false, null, false), e.BaseForm));
        AddSupportedEditFormsHandler(Obiekt.DokumentMagazynowy, (sender, e) => Show_frm_dok_mag_edit(e.Doknag_id, 0, false));
        AddSupportedEditFormsHandler(Obiekt.DokZaoWyczyn, (sender, e) => Show_frm_dok_zao_edit(e.Doknag_id, 0, false, null, Obiekt.Unknown));
        AddSupportedEditFormsHandler(Obiekt.DokZaoRobocizny, (sender, e) => ShowMdiChildForm<frm_dok_zad_edit>(new frm_dok_zad_edit(e.Doknag_id, 0, false, null, Obiekt.Unknown)));
        AddSupportedEditFormsHandler(Obiekt.DokZaoRoboczo, (sender, e) => ShowMdiChildForm<frm_wyc_dok_zao_edit>(new frm_wyc_dok_zao_edit(e.Doknag_id, false)));
        AddSupportedEditFormsHandler(Obiekt.DokumentZakupu, (sender, e) => ShowMdiChildForm<frm_dok_zak_edit>(new frm_dok_zak_edit(null, Obiekt.Unknown, e.Doknag_id, 0, 0, 0, false), e.BaseForm));
        AddSupportedEditFormsHandler(Obiekt.DokumentKasowy, (sender, e) => ShowMdiChildForm<frm_dok_kas_edit>(new frm_dok_kas_edit(e.Doknag_id, 0, 0, 0, false), this));
        AddSupportedEditFormsHandler(Obiekt.DokumentBankowy, (sender, e) => ShowMdiChildForm<frm_dok_bank_edit>(new frm_dok_bank_edit(0, 0, DateTime.Today, DateTime.Today, e.Doknag_id, 0, 0, "", TrybEdit.Edycja), this));
        AddSupportedEditFormsHandler(Obiekt.DokEwidencjaSprzedazy, (sender, e) => ShowMdiChildForm<frm_ewd_spr_edit>(new frm_ewd_spr_edit(e.Doknag_id, 0, 0, false), e.BaseForm));
        AddSupportedEditFormsHandler(Obiekt.DokEwidencjaZakupu, (sender, e) => ShowMdiChildForm<frm_ewd_zak_edit>(new frm_ewd_zak_edit(e.Doknag_id, 0, 0, false), e.BaseForm));
        AddSupportedEditFormsHandler(Obiekt.DokFinansowy, (sender, e) => ShowMdiChildForm<frm_fin_dok_edit>(new frm_fin_dok_edit(e.Doknag_id, 0, 0, 0, 0, "", false, DateTime.MinValue, DateTime.MaxValue, false), this));

        // Preview handlers mirror the edit set. The cash report, the bank report and the financial
        // document are opened as printouts through Show, and they return null because no MDI form
        // is produced.
        AddSupportedPreviewFormsHandler(Obiekt.DokumentSprzedazy, (sender, e) => ShowMdiChildForm<frm_dok_spr_edit>(new frm_dok_spr_edit(e.Doknag_id, 0, false, false, null, true), e.BaseForm));
        AddSupportedPreviewFormsHandler(Obiekt.DokumentMagazynowy, (sender, e) => Show_frm_dok_mag_edit(e.Doknag_id, 0, true));
        AddSupportedPreviewFormsHandler(Obiekt.DokZaoWyczyn, (sender, e) => Show_frm_dok_zao_edit(e.Doknag_id, 0, true, null, Obiekt.Unknown));
        AddSupportedPreviewFormsHandler(Obiekt.DokZaoRobocizny, (sender, e) => ShowMdiChildForm<frm_dok_zad_edit>(new frm_dok_zad_edit(e.Doknag_id, 0, true, null, Obiekt.Unknown)));
        AddSupportedPreviewFormsHandler(Obiekt.DokZaoRoboczo, (sender, e) => ShowMdiChildForm<frm_wyc_dok_zao_edit>(new frm_wyc_dok_zao_edit(e.Doknag_id, true)));
        AddSupportedPreviewFormsHandler(Obiekt.DokumentZakupu, (sender, e) => ShowMdiChildForm<frm_dok_zak_edit>(new frm_dok_zak_edit(null, Obiekt.Unknown, e.Doknag_id, 0, 0, 0, true), e.BaseForm));
        AddSupportedPreviewFormsHandler(Obiekt.DokumentKasowy, (sender, e) => ShowMdiChildForm<frm_dok_kas_edit>(new frm_dok_kas_edit(e.Doknag_id, 0, 0, 0, true), this));
        AddSupportedPreviewFormsHandler(Obiekt.DokumentBankowy, (sender, e) => ShowMdiChildForm<frm_dok_bank_edit>(new frm_dok_bank_edit(0, 0, DateTime.Today, DateTime.Today, e.Doknag_id, 0, 0, "", TrybEdit.Preview), this));
        AddSupportedPreviewFormsHandler(Obiekt.RaportKasowy, (sender, e) => { new DokKas.Wdr_RaportKasowy(this, e.Doknag_id, 0).Show(); return null; });
        AddSupportedPreviewFormsHandler(Obiekt.RaportBankowy, (sender, e) => { new DokBank.Wdr_RaportBankowy(this) { Raport_id = e.Doknag_id }.Show(); return null; });
        AddSupportedPreviewFormsHandler(Obiekt.DokEwidencjaSprzedazy, (sender, e) => ShowMdiChildForm<frm_ewd_spr_edit>(new frm_ewd_spr_edit(e.Doknag_id, 0, 0, true), e.BaseForm));
        AddSupportedPreviewFormsHandler(Obiekt.DokEwidencjaZakupu, (sender, e) => ShowMdiChildForm<frm_ewd_zak_edit>(new frm_ewd_zak_edit(e.Doknag_id, 0, 0, true), e.BaseForm));
        AddSupportedPreviewFormsHandler(Obiekt.DokFinansowy, (sender, e) => {new Finanse.WdrFinDok(this) { Dane = {e.Doknag_id}}.Show(); return null; });

        // MdiClient is the area that hosts the child windows. Its colour and Paint handler are set
        // here so the application info is drawn behind the children.
        foreach (Control c in this.Controls)
            if (c is MdiClient)
            {
                c.BackColor = Color.LightGray;
                c.Paint += new PaintEventHandler(backgroud_Paint);
            }

        #endregion
    }
    /// <summary>
    /// Forwards the MdiClient paint event, with its sender and arguments, to
    /// AppInfoPaintOnBackgroud.
    /// </summary>
    private void backgroud_Paint(object sender, PaintEventArgs e)
    {
        #region ...
        AppInfoPaintOnBackgroud(sender, e);
        #endregion
    }
}
}
