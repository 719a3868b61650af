using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace SytaVo.Parametry
{
    // The settings window's layout, written in plain form: the controls are the fields that
    // frm_parametry.cs declares. Each control goes to the settings page its name belongs to, in a
    // flowing column; grid columns go to the grid whose name they start with, bound to the
    // column of the same name.
    public partial class frm_parametry
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        // Name start (past chb_/txt_/cmb_… and the like) => the page the control stands on; the first match counts.
        private static readonly string[] _strony = {
            "par_fis=tab_fis", "fis=tab_fis", "fiskalne=tab_fis", "zmiana=tab_fis", "edycja=tab_fis", "zawiera=tab_fis", "czy_obsluga=tab_fis",
            "komputer=tab_komp", "drukarki=tab_komp", "czytnik=tab_komp", "wagi=tab_komp", "baza=tab_baza", "spr_vat=tab_spr_vat",
            "spr=tab_spr", "zak=tab_zak", "czy_dokwew=tab_zak", "tabc_zak=tab_zak", "ksiokres=tabp_deklaracje", "deklaracje=tabp_deklaracje",
            "jpk=tabp_deklaracje", "ksizusprm=tabp_ksizusprm", "ksi_maska_dw=tabp_kpir", "ksi_kpir=tabp_kpir", "ksi=tabp_ksi", "rk=tabp_ksi",
            "podrycz=tabp_ksi", "czy_finroz=tabp_ksi", "kas=tab_kasa", "firma_mpk=tabp_mpk", "arch=tabp_arch", "firma_dtg_banki=tabp_konta",
            "firma_txt_konto=tabp_konta", "tabControl2=tab_firma", "firma_dtg_podatnicy=tab_firma", "tgv=tab_firma", "firma=tabp_podstawy",
            "uskarbowy=tabp_podstawy", "esprawozdanie=tabp_podstawy", "status_pod=tabp_podstawy", "dokument=tabp_podstawy",
            "mag=tab_mag", "lic=tab_licencja", "abonament=tab_licencja", "wersja=tab_licencja", "ods=tab_roz", "roz=tab_roz", "mtw=tab_mtw",
            "znak=tab_mtw", "dlugosc=tab_mtw", "zao=tab_zam_odb", "miejsca=tab_miejsca", "cofnij=tab_miejsca", "status=tab_system",
            "sys_kopia=tab_system", "sys_nie=tab_system", "sys_skrklaw=tab_system", "silne=tab_system", "czy_usr=tab_system", "kontrahent=tab_system" };

        private static readonly string[] _podstrony = { "tabControl2=tabp_podstawy,tabp_konta,tabp_arch,tabp_mpk", "tabc_zak_dokwew=tabPage1,tabPage2,tabPage3", "tabControl1=tabPage4,tabPage5" };

        private object Pole(string nazwa)
        {
            FieldInfo f = typeof(frm_parametry).GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic);
            return f == null ? null : f.GetValue(this);
        }

        private static string Czytelna(string nazwa)
        {
            string s = System.Text.RegularExpressions.Regex.Replace(nazwa, "^(chb|cmb|txt|lbl|btn|num|dtp|grb|dtg|pcb|ts)_", "");
            return s.Replace('_', ' ');
        }

        private void InitializeComponent()
        {
            components = new Container();
            FieldInfo[] pola = typeof(frm_parametry).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            foreach (FieldInfo f in pola)
                if ((typeof(Component).IsAssignableFrom(f.FieldType) || typeof(DataGridViewColumn).IsAssignableFrom(f.FieldType)) && f.GetValue(this) == null)
                {
                    object c = f.FieldType == typeof(ToolTip) ? new ToolTip(components) : Activator.CreateInstance(f.FieldType);
                    if (c is Control) ((Control)c).Name = f.Name;
                    else if (c is DataGridViewColumn) ((DataGridViewColumn)c).Name = f.Name;
                    f.SetValue(this, c);
                }
            SuspendLayout();

            // The pages of the inner tab controls, then the main pages.
            foreach (string p in _podstrony)
            {
                string[] kv = p.Split('=');
                foreach (string s in kv[1].Split(','))
                    ((TabControl)Pole(kv[0])).TabPages.Add((TabPage)Pole(s));
            }
            foreach (FieldInfo f in pola)
            {
                TabPage t = f.GetValue(this) as TabPage;
                if (t != null && t.Parent == null)
                {
                    t.Text = Czytelna(f.Name.Substring(f.Name.IndexOf('_') + 1));
                    tab_parametry.TabPages.Add(t);
                }
            }
            foreach (TabControl tc in new[] { tab_parametry, tabControl2, tabc_zak_dokwew, tabControl1 })
                tc.Dock = DockStyle.Fill;
            foreach (TabPage t in tab_parametry.TabPages)
                t.Controls.Add(new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, Name = "flp_" + t.Name });
            foreach (TabControl tc in new[] { tabControl2, tabc_zak_dokwew, tabControl1 })
                foreach (TabPage t in tc.TabPages)
                    t.Controls.Add(new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, Name = "flp_" + t.Name });

            // Grid columns: to the grid with the longest name they start with.
            foreach (FieldInfo f in pola)
            {
                DataGridViewColumn col = f.GetValue(this) as DataGridViewColumn;
                if (col == null)
                    continue;
                string prefix = f.Name.StartsWith("firma_banki_") ? "firma_banki_" : null;
                DataGridView grid = prefix != null ? firma_dtg_banki : null;
                foreach (FieldInfo g in pola)
                    if (typeof(DataGridView).IsAssignableFrom(g.FieldType) && f.Name.StartsWith(g.Name + "_") && (prefix == null || g.Name.Length + 1 > prefix.Length))
                    {
                        grid = (DataGridView)g.GetValue(this);
                        prefix = g.Name + "_";
                    }
                if (grid == null && f.Name.StartsWith("k")) { grid = dtg_komputery; prefix = "k"; }
                if (grid == null && f.Name.StartsWith("d") && !f.Name.StartsWith("data")) { grid = dtg_drukarki; prefix = "d"; }
                if (grid == null)
                    continue;
                col.DataPropertyName = f.Name.Substring(prefix.Length);
                col.HeaderText = Czytelna(col.DataPropertyName);
                grid.Columns.Add(col);
            }

            // The other controls: each to its page, with its name as caption.
            foreach (FieldInfo f in pola)
            {
                Control c = f.GetValue(this) as Control;
                if (c == null || c is TabPage || c == tab_parametry || c == pan_buttons || c.Parent != null || f.Name == "tab_lic_btn"
                    || (c is Label && f.Name.StartsWith("label")) || (c is GroupBox) || (c is TextBox && f.Name.StartsWith("textBox")))
                    continue;
                string n = System.Text.RegularExpressions.Regex.Replace(f.Name, "^(chb|cmb|txt|lbl|btn|num|dtp|grb|dtg|pcb|ts)_", "");
                string strona = "tab_dodatkowe";
                foreach (string s in _strony)
                {
                    string[] kv = s.Split('=');
                    if (n.StartsWith(kv[0]) || f.Name.StartsWith(kv[0]))
                    {
                        strona = kv[1];
                        break;
                    }
                }
                Control flp = ((TabPage)Pole(strona)).Controls[0];
                if (c is DataGridView || c is TabControl || c is Controls.TouchedControls.TouchedSelector)
                {
                    c.Dock = DockStyle.None;
                    c.Size = new Size(900, 260);
                }
                else if (c is CheckBox || c is Button)
                {
                    c.Text = Czytelna(f.Name);
                    c.AutoSize = true;
                }
                else if (!(c is Label))
                {
                    flp.Controls.Add(new Label { Text = Czytelna(f.Name), AutoSize = true });
                    c.Width = 300;
                }
                flp.Controls.Add(c);
            }
            foreach (DataGridView g in new DataGridView[] { dtg_komputery, dtg_drukarki, dtg_czytnik, dtg_komputer_tp, dtg_wagi, dtg_baza, dtg_spr_vat, dtg_ods, dtg_ksiokres, firma_dtg_banki, dtg_arch, dtg_ksizusprm, dtg_ksizusprm_poz, firma_dtg_podatnicy, dtg_par_fis, dtg_par_fis_dzial, dtg_firma_mpk })
            {
                g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                g.ReadOnly = true;
                g.AllowUserToAddRows = false;
            }
            dtg_deklaracje.AllowUserToAddRows = false;
            tabc_zak_dokwew.Size = new Size(900, 200);
            tab_lic_btn.ColumnCount = 3;
            for (int i = 0; i < 3; i++)
                tab_lic_btn.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            tab_lic_btn.Controls.Add(btn_lic_wczytaj, 0, 0);
            tab_lic_btn.Controls.Add(btn_lic_pobierz, 1, 0);
            tab_lic_btn.Controls.Add(btn_lic_przepisz, 2, 0);
            tab_lic_btn.Size = new Size(460, 36);
            tab_licencja.Controls[0].Controls.Add(tab_lic_btn);

            pan_buttons.Dock = DockStyle.Bottom;
            pan_buttons.Height = 40;
            btn_ok.Text = "Zapisz";
            btn_anuluj.Text = "Anuluj";
            btn_ok.Dock = DockStyle.Right;
            btn_anuluj.Dock = DockStyle.Right;
            btn_ok.Width = btn_anuluj.Width = 110;
            pan_buttons.Controls.Add(btn_ok);
            pan_buttons.Controls.Add(btn_anuluj);

            // Handlers, under the names the code gives them.
            tab_parametry.SelectedIndexChanged += tab_parametry_SelectedIndexChanged;
            tabc_zak_dokwew.SelectedIndexChanged += tabc_zak_dokwew_SelectedIndexChanged;
            btn_ok.Click += btn_ok_Click;
            btn_anuluj.Click += btn_anuluj_Click;
            btn_zak_edit.Click += btn_zak_edit_Click;
            dtg_arch.SelectionChanged += dtg_arch_SelectionChanged;
            dtg_arch.MouseClick += dtg_arch_MouseClick;
            dtg_arch.MouseDoubleClick += dtg_arch_MouseDoubleClick;
            dtg_firma_mpk.MouseClick += dtg_firma_mpk_MouseClick;
            dtg_firma_mpk.MouseDoubleClick += dtg_firma_mpk_MouseDoubleClick;
            chb_jpk_czy_grp_detal_vat.CheckedChanged += chb_jpk_czy_grp_detal_vat_CheckedChanged;
            kas_czy_dokkas_chronologia.CheckedChanged += kas_czy_dokkas_chronologia_CheckedChanged;
            dtg_deklaracje.MouseDoubleClick += deklaracje_MouseDoubleClick;
            dtg_deklaracje.RowPrePaint += dtg_deklaracje_RowPrePaint;
            dtg_deklaracje.CellValueChanged += dtg_deklaracje_CellValueChanged;
            chb_ksi_czy_kpir.CheckedChanged += chb_ksi_czy_kpir_CheckedChanged;
            chb_ksi_czy_ewdprz.CheckedChanged += chb_ksi_czy_ewdprz_CheckedChanged;
            chb_ksi_czy_ksi_dekret.CheckedChanged += chb_ksi_czy_ksi_dekret_CheckedChanged;
            ksi_czy_dokspr_zal_ksi.CheckedChanged += ksi_czy_dokspr_zal_ksi_CheckedChanged;
            dtg_ksiokres.SelectionChanged += dtg_ksiokres_SelectionChanged;
            dtg_ksiokres.Enter += dtg_ksiokres_Enter;
            dtg_ksiokres.MouseClick += dtg_ksiokres_MouseClick;
            dtg_ksiokres.MouseDoubleClick += dtg_ksiokres_MouseDoubleClick;
            firma_dtg_podatnicy.MouseClick += firma_dtg_podatnicy_MouseClick;
            firma_dtg_podatnicy.SelectionChanged += firma_dtg_podatnicy_SelectionChanged;
            dtg_par_fis.SelectionChanged += dtg_par_fis_SelectionChanged;
            dtg_par_fis.MouseClick += dtg_par_fis_MouseClick;
            dtg_par_fis_dzial.MouseClick += dtg_par_fis_dzial_MouseClick;
            dtg_komputery.MouseClick += dtg_komputery_MouseClick;
            dtg_komputery.MouseDoubleClick += dtg_komputery_MouseDoubleClick;
            dtg_drukarki.MouseClick += dtg_drukarki_MouseClick;
            dtg_drukarki.MouseDoubleClick += dtg_drukarki_MouseDoubleClick;
            dtg_czytnik.MouseClick += dtg_czytnik_MouseClick;
            dtg_czytnik.MouseDoubleClick += dtg_czytnik_MouseDoubleClick;
            dtg_komputer_tp.CellFormatting += dtg_komputer_tp_CellFormatting;
            dtg_komputer_tp.MouseClick += dtg_komputer_tp_MouseClick;
            dtg_komputer_tp.MouseDoubleClick += dtg_komputer_tp_MouseDoubleClick;
            dtg_wagi.MouseClick += dtg_wagi_MouseClick;
            dtg_wagi.MouseDoubleClick += dtg_wagi_MouseDoubleClick;
            dtg_spr_vat.MouseClick += dtg_spr_vat_MouseClick;
            dtg_spr_vat.MouseDoubleClick += dtg_spr_vat_MouseDoubleClick;
            ts_miejsca.ItemDoubleClick += ts_miejsca_ItemDoubleClick;
            btn_cofnij.Click += btn_cofnij_Click;
            dtg_ksizusprm.SelectionChanged += dtg_ksizusprm_SelectionChanged;
            foreach (Control c in new Control[] { btn_status_roboczy, btn_status_zatwierdzony, btn_status_zaksiegowany, ksi_kolor_zaksieg, ksi_kolor_zaksieg_bez, ksi_kolor_odrocz_vat,
                roz_kolor_okres_vat, roz_kolor_okres_pod, roz_kolor_okres_vat_pod, btn_mtw_kolor, sys_nie_aktywny_kolor })
                c.Click += kolor_Click;
            mtw_txt_dlugosc.KeyPress += textBox1_KeyPress;
            btn_sys_plik_sciezka.Click += (s, e) => folder_Click(txt_sys_plik_sciezka);
            btn_sys_kurs_walut_path.Click += (s, e) => folder_Click(txt_sys_kurs_walut_path);

            Controls.Add(tab_parametry);
            Controls.Add(pan_buttons);
            ClientSize = new Size(1000, 680);
            Name = "frm_parametry";
            Text = "Parametry";
            ResumeLayout(false);
        }
    }
}
