/*
 * Prints one purchase register entry: PrepareRaport fills a new ds_ewd through rEwdZakDok for the
 * id given to the constructor, then hands over to the base report step.
 */
using System.Windows.Forms;

namespace SytaVo.Ewidencja
{
    public class WdrEwdZakNag:eBiznesRaport
    {
        private long _ewdnag_id;
        public WdrEwdZakNag(Form okno,long ewdnag_id) : 
            base(okno)
        {
            _ewdnag_id = ewdnag_id;
        }
        public override string Nazwa
        {
            get
            {
                return "Ewidencja zakupów.";
            }
        }
        public override string Wersja
        {
            get
            {
                return "0";
            }
        }

        public override string Raport
        {
            get
            {
                return this.GetType( ).Namespace + ".rap_ewdzak_nag.rdlc";
            }
        }

        public override void PrepareRaport( )
        {
            // A fresh dataset per call, assigned before the query fills it, so the report never
            // sees rows from a previous run.
            var DS = new ds_ewd();
            this.DataSet = DS;
            SytaVo.SQL.Ewd.EwdZak.rEwdZakDok(App.SQLConnection, null, _ewdnag_id, DS);
            base.PrepareRaport( );
        }

    }
}
