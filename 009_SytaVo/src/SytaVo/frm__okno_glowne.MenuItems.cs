/*
 * Declares the main window's fields and nothing else. They cover the top-menu buttons in the
 * topMenuStandard strip, the side-menu groups and their entries, three background workers, a Forms
 * timer, and the fonts, table and counter used for an application-info display. No code here
 * creates, places or wires any of them, so each field is null or zero until something assigns it.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Classes;
using SytaVo.SQL;
using ZenriBex.Msg;

namespace SytaVo
{
    public partial class frm__okno_glowne : SytaVo.Controls.OknoGlowneForm
    {
        /// <summary>
        /// This file imports System.Windows.Forms and neither System.Timers nor System.Threading,
        /// so this is the Forms timer. Tick runs on the UI thread and may touch controls, but a
        /// slow handler freezes the window.
        /// </summary>
        private Timer _timerek;

        /// <summary>
        /// DataTable does not support a write on one thread while another thread reads it. Keep any
        /// background fill apart from UI reads.
        /// </summary>
        private DataTable _appInfoDataTable;

        /// <summary>
        /// Each Font wraps a GDI handle. Dispose any font stored in these fields when replacing it
        /// or closing the window, or the handles stay alive until finalization.
        /// </summary>
        private System.Drawing.Font _appInfoNameFont;
        private System.Drawing.Font _appInfoValueFont;

        /// <summary>
        /// Starts at 0, the same value an int field holds without the initializer.
        /// </summary>
        private int _appInfoLastItemsCount = 0;

        /// <summary>
        /// A Font like the two app-info fonts, holding its own GDI handle, so it needs the same
        /// disposal when it is replaced or the window closes.
        /// </summary>
        private System.Drawing.Font pcb_message_font;
        /// <summary>
        /// Components registered in this container are released when the container is disposed,
        /// normally from the form's Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel panel2;
        /// <summary>
        /// The RalberiaMenuItemI fields are named mi_ plus a group and an entry, such as
        /// mi_ewidencja_dokzak or mi_dokmag_lista. The RalberiaMenuItem fields further down carry a
        /// bare group name, such as mi_raporty or mi_dokmag, that matches the prefixes of their
        /// entries.
        /// </summary>
        private ZenriBex.RalberiaMenuItemI mi_ewidencja_dokzak;
        private ZenriBex.RalberiaMenuItemI mi_administracja_users;
        private ZenriBex.RalberiaMenuItemI mi_eksporty_lista;
        private ZenriBex.RalberiaMenuItemI mi_drukarka_synchronizuj_czas;
        private ZenriBex.RalberiaMenuItemI mi_drukarka_raport_okresowy;
        private ZenriBex.RalberiaMenuItemI mi_administracja_slowniki;
        private Panel panel4;
        /// <summary>
        /// FlowLayoutPanel lays its children out in the order of its Controls collection and leaves
        /// no gap for a child whose Visible is false, so hiding a button moves the later ones up.
        /// </summary>
        private FlowLayoutPanel topMenuStandard;
        private Panel topManu;
        /// <summary>
        /// The topMenuStandard_ fields are TopMenuItemButton instances whose upper-case suffix
        /// names an action, such as ADD, EDIT, DEL, SELECT or PRINT.
        /// </summary>
        private SytaVo.Controls.TopMenuItemButton topMenuStandard_ADD;
        private SytaVo.Controls.TopMenuItemButton topMenuStandard_EDIT;
        private SytaVo.Controls.TopMenuItemButton topMenuStandard_DEL;
        private SytaVo.Controls.TopMenuItemButton topMenuStandard_SELECT;
        private SytaVo.Controls.TopMenuItemButton topMenuStandard_PRINT;
        private ZenriBex.RalberiaMenuItemI mi_dokzak_rodzaj;
        private ZenriBex.RalberiaMenuItemI mi_kontrahenci_lista;
        private ZenriBex.RalberiaMenuItemI mi_kontrahenci_rodzaje;
        private ZenriBex.RalberiaMenuItemI mi_dokzak_lista;
        private ZenriBex.RalberiaMenuItemI mi_towar_lista;
        private SytaVo.Controls.TopMenuItemButton topMenuStandard_REFRESH;
        private ZenriBex.RalberiaMenuItemI mi_towar_rodzaj_grupa;
        private ZenriBex.RalberiaMenuItemI mi_towar_cennik;
        private ZenriBex.RalberiaMenuItemI mi_dokmag_lista;
        private ZenriBex.RalberiaMenuItemI mi_dokmag_nowy_dokspr;
        private ZenriBex.RalberiaMenuItemI mi_dokmag_rodzaj;
        private ZenriBex.RalberiaMenuItemI mi_dokspr_lista;
        private ZenriBex.RalberiaMenuItemI mi_dokspr_nowy_par;
        private ZenriBex.RalberiaMenuItemI mi_dokspr_nowy_zbiorczy;
        private ZenriBex.RalberiaMenuItemI mi_dokspr_rodzaj;
        private ZenriBex.RalberiaMenuItemI mi_administracja_parametry;
        private ZenriBex.RalberiaMenuItemI mi_ewidencja_dokspr;
        private ZenriBex.RalberiaMenuItemI mi_ewidencja_kpir;
        private System.Windows.Forms.Label lbl_firma;
        private SytaVo.Controls.TopMenuItemButton topMenuStandard_CLOSE;
        private SytaVo.Controls.TopMenuItemButton topMenuStandard_KPiR;
        private SytaVo.Controls.TopMenuItemButton topMenuStandard_OPEN;
        private ZenriBex.RalberiaMenuItemI mi_ewidencja_dekvat;
        private ZenriBex.RalberiaMenuItemI mi_dokkas_lista;
        private ZenriBex.RalberiaMenuItemI mi_dokpre_lista;
        private SytaVo.Controls.TopMenuItemButton topMenuStandard_KPiR_DEL;
        private ZenriBex.RalberiaMenuItemI mi_dokbankas_definicje;
        private ZenriBex.RalberiaMenuItemI mi_dokban_lista;
        /// <summary>
        /// Typed RalberiaMenuItemI like the menu entries, though named with btn_ instead of mi_.
        /// </summary>
        private ZenriBex.RalberiaMenuItemI btn_user;
        private ZenriBex.RalberiaMenuItemI mi_dokspr_nowy_fv;
        private ZenriBex.RalberiaMenuItemI mi_administracja_wydruki;
        private ZenriBex.RalberiaMenuItemI mi_administracja_backup;
        private SytaVo.Controls.TopMenuItemButton topMenuStandard_PreView;
        private ZenriBex.RalberiaMenuItemI mi_dokzao_rodzaj;
        private ZenriBex.RalberiaMenuItemI mi_dokzao_lista;
        private ZenriBex.RalberiaMenuItemI mi_dokmag_stany;
        /// <summary>
        /// btn_szybka_sprzedaz and btn_szybki_raport_dobowy are TopMenuItemButton fields like the
        /// topMenuStandard_ buttons, but they are named without that prefix.
        /// </summary>
        private SytaVo.Controls.TopMenuItemButton btn_szybka_sprzedaz;
        private SytaVo.Controls.TopMenuItemButton topMenuStandard_ALOKACJA;
        private ZenriBex.RalberiaMenuItemI mi_raporty_lista;
        /// <summary>
        /// Group fields of type RalberiaMenuItem sit among the entries in no fixed order, so find
        /// them by name rather than by position.
        /// </summary>
        private ZenriBex.RalberiaMenuItem mi_raporty;
        private ZenriBex.RalberiaMenuItemI mi_kontrahenci_rozdok;
        private ZenriBex.RalberiaMenuItemI mi_towar_fast;
        private ZenriBex.RalberiaMenuItemI mi_ewidencja_podatek;
        private ZenriBex.RalberiaMenuItemI mi_ewidencja_kpir_cykl;
        private ZenriBex.RalberiaMenuItemI mi_ewidencja_zus;
        private ZenriBex.RalberiaMenuItemI mi_towar_kasy;
        private ZenriBex.RalberiaMenuItemI mi_dokzad_lista;
        private SytaVo.Controls.TopMenuItemButton topMenuStandard_EXPORT;
        private SytaVo.Controls.TopMenuItemButton btn_szybki_raport_dobowy;
        private SytaVo.Controls.TopMenuItemButton topMenuStandard_FILES;
        private ZenriBex.RalberiaMenuItemI mi_fin_plan;
        private ZenriBex.RalberiaMenuItemI mi_fin_definicje;
        private ZenriBex.RalberiaMenuItemI mi_fin_lista;
        private ZenriBex.RalberiaMenuItemI mi_fin_obroty;
        private ZenriBex.RalberiaMenuItemI mi_fin_rapbil;
        private ZenriBex.RalberiaMenuItemI mi_fin_roz;
        private ZenriBex.RalberiaMenuItemI mi_fin_dekret_def;
        private SytaVo.Controls.TopMenuItemButton topMenuStandard_DEKRET;
        private ZenriBex.RalberiaMenuItemI mi_fin_zapisy;
        private ZenriBex.RalberiaMenuItemI mi_dokspr_rozl;
        private ZenriBex.RalberiaMenuItemI mi_kontrahenci_crm_lista;
        private ZenriBex.RalberiaMenuItemI mi_kontrahenci_korespondencja;
        private ZenriBex.RalberiaMenuItemI mi_dokmag_inw;
        private ZenriBex.RalberiaMenuItem mi_dokmag;
        private ZenriBex.RalberiaMenuItem mi_personel;
        private ZenriBex.RalberiaMenuItemI mi_dokzao_wyczao;
        private ZenriBex.RalberiaMenuItemI mi_administracja_zapisy;
        private SytaVo.Controls.TopMenuItemButton topMenuStandard_SKOROWIDZ;
        /// <summary>
        /// DoWork runs on a thread-pool thread and must not touch controls. ProgressChanged and
        /// RunWorkerCompleted come back on the UI thread when RunWorkerAsync is called from it.
        /// RunWorkerAsync throws while the worker is still busy, so check IsBusy before starting it
        /// again.
        /// </summary>
        private BackgroundWorker AlertWorker;
        private ZenriBex.RalberiaMenuItemI mi_ewidencja_sam;
        /// <summary>
        /// PictureBox does not dispose the Image it replaces, so each new image assigned here needs
        /// the old one disposed to release its GDI resources.
        /// </summary>
        private PictureBox pcb_message;
        private SytaVo.Controls.TopMenuItemButton topMenuStandard_SZUFLADA;
        private SytaVo.Controls.TopMenuItemButton topMenuStandard_BLOKADA;
        private SytaVo.Controls.TopMenuItemButton topMenuStandard_WIADOMOSCI;
        private ZenriBex.RalberiaMenuItemI mi_dokbanimp_lista;
        private ZenriBex.RalberiaMenuItemI mi_waluta_partia_lista;
        private ZenriBex.RalberiaMenuItem mi_dokbankas;
        private SytaVo.Controls.TopMenuItemButton topMenuStandard_APPGRID;
        private ZenriBex.RalberiaMenuItemI mi_ewidencja_jpk;
        private SytaVo.Controls.TopMenuItemButton topMenuStandard_METRYKA;
        private ZenriBex.RalberiaMenuItemI mi_dokzak_nota;
        private ZenriBex.RalberiaMenuItem mi_dokzak;
        private SytaVo.Controls.TopMenuItemButton topMenuStandard_NOTES;
        /// <summary>
        /// The only field of type TopMenuSysRunButton; every other topMenuStandard_ button is a
        /// TopMenuItemButton.
        /// </summary>
        private SytaVo.Controls.TopMenuSysRunButton topMenuStandard_SYSRUN;
        private ZenriBex.RalberiaMenuItemI mi_fin_imp_dow;
        private ZenriBex.RalberiaMenuItemI mi_dokwyd_lista;
        private ZenriBex.RalberiaMenuItemI mi_dokwyd_def;
        private ZenriBex.RalberiaMenuItemI mi_ewidencja_dekint;
        private ZenriBex.RalberiaMenuItemI mi_ewidencja_notks;
        private ZenriBex.RalberiaMenuItemI mi_ewidencja_przychodow;
        private ZenriBex.RalberiaMenuItemI mi_ewidencja_przych_podatek;
        private ZenriBex.RalberiaMenuItem mi_ewidencja;
        private ZenriBex.RalberiaMenuItem mi_dokzao;
        private ZenriBex.RalberiaMenuItem mi_dokwyd;
        private ZenriBex.RalberiaMenuItem mi_dokprz;
        private ZenriBex.RalberiaMenuItemI mi_dokprz_lista;
        private ZenriBex.RalberiaMenuItemI mi_dokprz_def;
        private ZenriBex.RalberiaMenuItemI mi_kontrahenci_maildok;
        /// <summary>
        /// The threading rules noted for AlertWorker apply here too.
        /// </summary>
        private BackgroundWorker AppInfoWorker;
        private ZenriBex.RalberiaMenuItem mi_administracja;
        private ZenriBex.RalberiaMenuItemI mi_administracja_rodo;
        private ZenriBex.RalberiaMenuItemI mi_fin_rmk;
        /// <summary>
        /// The threading rules noted for AlertWorker apply here too.
        /// </summary>
        private BackgroundWorker WersjaCheckWorker;
        private ZenriBex.RalberiaMenuItemI mi_towar_cennik_lista;
        private SytaVo.Controls.TopMenuItemButton topMenuStandard_BUFOR;
        private ZenriBex.RalberiaMenuItem mi_fin;
        private ZenriBex.RalberiaMenuItem mi_kontrahenci;
        private ZenriBex.RalberiaMenuItemI mi_kontrahenci_checklista;
        private SytaVo.Controls.TopMenuItemButton topMenuStandard_SHOWLEFTMENU;
        private ZenriBex.RalberiaMenuItem mi_dokspr;
        private ZenriBex.RalberiaMenuItemI mi_dokspr_fast;
        private ZenriBex.RalberiaMenuItemI mi_towar_foto_show;
        private ZenriBex.RalberiaMenuItem mi_towar;
        /// <summary>
        /// The RalberiaMenu itself; the group and entry fields are declared separately and are not
        /// reached through it here.
        /// </summary>
        private ZenriBex.RalberiaMenu menu;
        private ZenriBex.RalberiaMenuItemI mi_dokksef_spr;
        private ZenriBex.RalberiaMenuItemI mi_dokksef_zak;
        private ZenriBex.RalberiaMenuItemI mi_dokksef_def;
        /// <summary>
        /// The last group declared; its entries mi_dokksef_spr, mi_dokksef_zak and mi_dokksef_def
        /// sit just above it, as mi_dokzak_nota sits above mi_dokzak.
        /// </summary>
        private ZenriBex.RalberiaMenuItem mi_dokksef;
    }
}
