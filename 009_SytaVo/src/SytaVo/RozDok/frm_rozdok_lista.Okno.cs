using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IReports;

namespace SytaVo.RozDok
{
    /// <summary>
    /// The settlement list's members that its pieces call and none holds: the start, the first
    /// load and the top menu (refresh, edit of the settlement, removal of a settled payment).
    /// </summary>
    public partial class frm_rozdok_lista
    {
        private readonly List<RaportFormPoz> _reports = new List<RaportFormPoz>();
        private bool _infdodChanged;

        public frm_rozdok_lista()
        {
            InitializeComponent();
            Text = "Rozrachunki";
            dtg_lista.AutoGenerateColumns = false;
            dtg_rozpla_rozliczone.AutoGenerateColumns = false;
            dtg_rozpla_nie_rozliczone.AutoGenerateColumns = false;
            filtr_termin_data.Value = DateTime.Today;
            dtp_filtr_data_dok_od.Value = dtp_filtr_data_pla_od.Value = new DateTime(DateTime.Today.Year, 1, 1);
            dtp_filtr_data_dok_do.Value = dtp_filtr_data_pla_do.Value = DateTime.Today;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Application.DoEvents();
            dtg_load(0, 0);
        }

        public override EventHandler RefreshItemClick
        {
            get { return delegate { dtg_load(0, 0); }; }
        }

        public override EventHandler EditItemClick
        {
            get
            {
                if (dtg_lista.SelectedRows.Count == 1)
                    return delegate { dtg_lista_Edit(dtg_lista.SelectedRows[0]); };
                return null;
            }
        }

        public override EventHandler DellItemClick
        {
            get
            {
                // A settled payment is removed from the settlement of the chosen document.
                if (dtg_rozpla_rozliczone.ContainsFocus && dtg_rozpla_rozliczone.SelectedRows.Count == 1)
                    return delegate { rozpla_usun(dtg_rozpla_rozliczone.SelectedRows[0]); };
                return null;
            }
        }
    }
}
