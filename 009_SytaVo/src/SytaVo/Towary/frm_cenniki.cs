using SytaVo.SQL.Kontrahenci;
using SytaVo.Controls;

namespace SytaVo.Towary
{
    /// <summary>The contractors' price lists (pKontrahentCennik_lst), all of them or those of one goods.</summary>
    public class frm_cenniki : FormList
    {
        private readonly System.Windows.Forms.DataGridView _dtg;
        private long _towar_id;

        public frm_cenniki()
        {
            Text = "Cenniki kontrahentów";
            Width = 800;
            Height = 500;
            _dtg = FormListaSiatka.Siatka(this);
            Load += (s, e) => Wczytaj();
        }

        /// <summary>Shows only the price lists of the goods.</summary>
        public void SetFilteredTowar(long towar_id, string nazwa)
        {
            _towar_id = towar_id;
            Text = "Cenniki kontrahentów - " + nazwa;
            if (IsHandleCreated)
                Wczytaj();
        }

        private void Wczytaj()
        {
            _dtg.DataSource = FormListaSiatka.Wczytaj(this, () => Cennik.pKontrahentCennik_lst(App.SQLConnection, null, 0, 0, _towar_id));
        }
    }
}
