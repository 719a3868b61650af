using System;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.Modules;

namespace SytaVo
{
    /// <summary>
    /// The main window's start and menu duties that the start in OnShown calls: the licence and
    /// firm, the parameters, the rights on the menus, the user button, the devices of the
    /// workstation, the modules' windows and the closing.
    /// </summary>
    public partial class frm__okno_glowne : OknoGlowneForm
    {
        /// <summary>A new sales document made from another document (the warehouse menu).</summary>
        public DokSpr.frm_dok_spr_edit Show_frm_dok_spr_edit(SQL.Typy.DDane doknag, SQL.Obiekt doknag_typ, SQL.Typy.DDane doknagnag, SQL.Obiekt doknagnag_typ)
        {
            return Show_frm_dok_spr_edit(doknag, doknag_typ, doknagnag, doknagnag_typ, null, null, "", 0, null, null, false, 0, false, false, null, true);
        }

        /// <summary>
        /// After a new logon: the licence, the user's rights and menus, the parameters.
        /// </summary>
        public override void ReloadApp()
        {
            ReloadLicencja(true);
            ReloadParametry();
            ReloadUsr(null);
        }

        /// <summary>
        /// Reads the licence and the firm from the database; after logon the menus follow the
        /// licence.
        /// </summary>
        private void ReloadLicencja(bool czy_po_logowaniu)
        {
            try
            {
                App.LicenseInit();
                App.FirmaInit();
            }
            catch (Exception ex)
            {
                App.OnError(this, "odczytu licencji", ex);
            }
            if (czy_po_logowaniu)
                ReloadMenuEnabled();
            SetWindowText(null, true);
        }

        /// <summary>
        /// A menu is shown only for a licensed function, and enabled only for a user with the
        /// right to it (the right is named after the menu).
        /// </summary>
        private void ReloadMenuEnabled()
        {
            var lic = App.License;
            mi_dokspr.Visible = lic.FunkcSprzedaz;
            mi_dokzak.Visible = lic.FunkcZakupy;
            mi_dokzao.Visible = lic.FunkcZamowienia;
            mi_dokmag.Visible = lic.FunkcMagazyn;
            mi_dokwyd.Visible = lic.FunkcMagazyn;
            mi_dokprz.Visible = lic.FunkcMagazyn;
            mi_personel.Visible = lic.FunkcPersonel;
            mi_ewidencja.Visible = lic.FunkcKsiegowosc;
            mi_ewidencja_jpk.Visible = lic.FunkcJPK;
            mi_fin.Visible = lic.FunkcFinanse;

            foreach (ZenriBex.RalberiaMenuItem m in menu.MenuItems)
            {
                m.Enabled = !PS_Usr.IsReady || PS_Usr.Prawo(m.Name);
                foreach (ZenriBex.RalberiaMenuItemI m2 in m.MenuItems)
                    m2.Enabled = m.Enabled && (!PS_Usr.IsReady || PS_Usr.Prawo(m2.Name));
            }
        }

        /// <summary>
        /// The parameters of the database, and the shared look that follows them.
        /// </summary>
        private void ReloadParametry()
        {
            try
            {
                App.ParametryReload();
                Konfiguracja.SetParametrySys((Keys)App.Parametry.Sys.Skrklaw_podp_tow, App.Parametry.Sys.Nie_aktywny_kolor, App.Parametry.Sys.Nie_aktywny_italic);
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania parametrów", ex);
            }
        }

        /// <summary>
        /// The user button shows the user, the cash desk and the current period.
        /// </summary>
        private void SetUserButonText()
        {
            if (!PS_Usr.IsReady || PS_Usr.UsrId == 0)
            {
                btn_user.Text = "";
                btn_user.TextDescription = null;
                return;
            }
            btn_user.Text = PS_Usr.Nazwa;
            string opis = PS_Usr.KasaId > 0 ? "Kasa: " + PS_Usr.Kasa : "";
            if (App.OkresBierzacy != null)
                opis += (opis.Length > 0 ? "   " : "") + "Okres: " + App.OkresBierzacy.Nazwa;
            btn_user.TextDescription = opis;
            btn_user.Invalidate();
        }

        /// <summary>
        /// The open windows read their data again (after logon or a change of database).
        /// </summary>
        private void ReloadSlowniki()
        {
            foreach (Form f in MdiChildren)
            {
                BaseForm b = f as BaseForm;
                if (b != null && !b.IsDisposed && b.RefreshItemClick != null)
                    b.RefreshItemClick(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The devices of this workstation: fiscal printer, payment terminals, scales and ID
        /// scanner; with a changed database the title follows it.
        /// </summary>
        internal void ReloadDrukarka(OknoGlowneForm okno, bool czy_komunikat, bool czy_baza_zmieniona)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                Items.Stanowisko.InitDrukarkaFiskalna(okno ?? this, App.SQLConnection, czy_komunikat);
                Items.Stanowisko.InitTerminalPlatniczy(App.SQLConnection, czy_komunikat, true);
                Items.Stanowisko.InitWagi(App.SQLConnection, czy_komunikat, true);
                Items.Stanowisko.InitScaner(App.SQLConnection, czy_komunikat, true);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "inicjowania urządzeń stanowiska", ex);
            }
            if (czy_baza_zmieniona)
                SetWindowText(null, true);
        }

        /// <summary>
        /// Each module opens the window it starts with.
        /// </summary>
        private void OpenDefaultWindow()
        {
            foreach (ISytaVoModule m in App.Moduls.Values)
            {
                try
                {
                    m.OpenDefaultWindow();
                }
                catch (Exception ex)
                {
                    App.OnError(this, "otwierania okna modułu '" + m.Name + "'", ex);
                }
            }
        }

        private void frm___okno_glowne_MdiChildActivate(object sender, EventArgs e)
        {
            TopMenuStandardRefresh();
            IObiektAtrRefresh();
            RefreshRaporty();
        }

        /// <summary>
        /// The reports menu offers the user's own reports of the active window's kind of record.
        /// </summary>
        private void RefreshRaporty()
        {
            for (int i = mi_raporty.MenuItems.Count - 1; i >= 0; i--)
                if (mi_raporty.MenuItems[i].Tag is SQL.WdrRap.WdrRapDef)
                    mi_raporty.MenuItems.RemoveAt(i);
            DodajCustomReports();
        }

        private void topMenuStandard_FILES_Click(object sender, EventArgs e)
        {
            Show_frm_plik_lista_grid();
        }

        /// <summary>
        /// The user button: log on as another user, or close the program.
        /// </summary>
        private void btn_user_Click(object sender, EventArgs e)
        {
            ContextMenuStrip cms = new ContextMenuStrip();
            cms.Renderer = VisualSettings.GetTopMenuStripItemRenderrer();
            cms.Items.Add("Zmień użytkownika", Properties.Resources.eB_user1, (ss, ee) => ZmienUzytkownika());
            cms.Items.Add("Zamknij program", Properties.Resources._Close16x16, (ss, ee) => Close());
            cms.Show(btn_user, new System.Drawing.Point(0, btn_user.Height));
        }

        private void ZmienUzytkownika()
        {
            foreach (Form f in MdiChildren)
                f.Close();
            if (MdiChildren.Length > 0)
                return;

            PS_Usr.Reset();
            foreach (var m in App.Moduls.Values)
                m.ResetLogin();

            using (frm_logowanie frm = new frm_logowanie(null))
                frm.ShowDialog(this);

            if (PS_Usr.UsrId > 0)
                ReloadApp();
            else
                CloseImediality();
        }

        /// <summary>
        /// Closing by the user asks first; the closing itself is CloseImediality.
        /// </summary>
        private void frm__okno_glowne_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing
                && MessageBox.Show(this, "Czy zamknąć program sBiznes ?", "sBiznes", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }
            e.Cancel = true;
            BeginInvoke(new MethodInvoker(CloseImediality));
        }
    }
}
