using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Finanse
{
    public partial class frm_fin_dok_lista : SytaVo.Controls.FormList, IReports.IRaportForm, SytaVo.Controls.SysRunInterface
    {
        /// <summary>
        /// Klasa parametrów dla the frm_fin_dok_lista window.
        /// </summary>
        public class OpenWindowParams
        {
            /// <summary>
            /// Identyfikator planu.
            /// </summary>            
            public long Plan_id
            {
                get;
                set;
            }

            /// <summary>
            /// Folder.
            /// </summary>            
            public string Folder
            {
                get;
                set;
            }

            /// <summary>
            /// Data.
            /// </summary>            
            public DateTime Data
            {
                get;
                set;
            }

            /// <summary>
            /// Identyfikator dokumentu finansowego.
            /// </summary>            
            public long FinDok_id
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Menu entry that carries an automatic posting rule together with the document items it is
        /// meant to act on, so a click handler can read both from the clicked item.
        /// </summary>
        internal class AutomatToolStripItem : ToolStripMenuItem
        {
            /// <summary>
            /// Null until assigned; the shown class sets no default.
            /// </summary>
            internal SytaVo.SQL.Finanse.Automaty.FinAutomat Automat { get; set; }
            /// <summary>
            /// Pairs of item identifiers; the code gives no meaning to key versus value. Null until
            /// assigned.
            /// </summary>
            internal KeyValuePair<long, long>[] FinDokPoz_ids { get; set; }
        }

        /// <summary>
        /// Escape closes the grid search box (DtgFind) when one is open on this window.
        /// </summary>
        private void frm_szukaj_close()
        {
            foreach (Control c in Controls)
                if (c is SytaVo.Controls.DtgFind)
                    c.Visible = false;
        }
    }
}
