/*
 * Shows a document symbol in a label. A double click opens a modal frm_dokNR built from DokTyp,
 * Dok_id, the current Text and Numer, and on OK copies its Symbol and Numer back. The caller must
 * set these properties before the double click.
 */
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Controls
{
    /// <summary>
    /// Kontrolaka zawierająca informację o Numerze Symbolu dokumentu
    /// </summary>
    public class labelDokSymbol : Label
    {
        /// <summary>
        /// Kontrolka jest tylko do odczytu
        /// </summary>
        [DefaultValue(false)]
        public bool Readonly
        {
            get;
            set;
        }

        /// <summary>
        /// Numer dokumentu
        /// </summary>
        [DefaultValue(0), EditorBrowsable(EditorBrowsableState.Never)]
        public int Numer
        {
            get;
            set;
        }

        /// <summary>
        /// Identyfikator dokumentu
        /// </summary>
        [DefaultValue(0), EditorBrowsable(EditorBrowsableState.Never)]
        public long Dok_id
        {
            get;
            set;
        }

        /// <summary>
        /// Typ dokumentu
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Obiekt DokTyp
        {
            get;
            set;
        }

        private void pokazMenu()
        {
            // The using block disposes the dialog once it closes; any result other than OK leaves
            // Text and Numer as they were.
            using (var frmMenu = new frm_dokNR(DokTyp, Dok_id, Text, Numer))
            {
                if (frmMenu.ShowDialog() == DialogResult.OK)
                {
                    Text = frmMenu.Symbol;
                    Numer = frmMenu.Numer;
                }
            }
        }

        private bool _enable;
        public bool Enable
        {
            get
            {
                return _enable;
            }
            set
            {
                _enable = value;
            }
        }

        protected override void OnDoubleClick(System.EventArgs e)
        {
            base.OnDoubleClick(e);
            // Readonly only blocks the dialog; the DoubleClick event is still raised by the base
            // call above.
            if(Readonly == false)
                pokazMenu();
        }
    }
}
