/*
 * Prints an envelope from a ds_koperta the caller has already filled, adding only the firm name
 * before base.PrepareRaport runs.
 */
using System.Data;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Kontrahenci
{
    public class WdrKoperta : eBiznesRaport
    {
        string _firma;
        public override string Nazwa { get { return "Koperta"; } }
        public override string Wersja { get { return "1"; } }
        public override SytaVo.SQL.Obiekt Obiekt { get { return SytaVo.SQL.Obiekt.Kontrahenci; } }
        public override TypEnum Typ { get { return TypEnum.KontrahentKoperta; } }
        #region Properties

        public string Firma
        {
            get
            {
                return _firma;
            }
            set
            {
                _firma = value;
            }
        }

        #endregion Properties

        /// <summary>
        /// The caller's DataSet is used as passed, and the layout path is set directly in _raport
        /// because this class has no Raport override.
        /// </summary>
        public WdrKoperta(Form okno, ds_koperta dane, string firma)
            : base(okno)
        {
            DataSet = dane;
            _raport = this.GetType().Namespace + ".kopertaDL.rdlc";
            _firma = firma;
        }

        /// <summary>
        /// Each call appends one more firma row, so two calls leave two rows.
        /// </summary>
        public override void PrepareRaport()
        {
            ((ds_koperta)DataSet).firma.AddfirmaRow(_firma);
            base.PrepareRaport();
        }
    }
}
