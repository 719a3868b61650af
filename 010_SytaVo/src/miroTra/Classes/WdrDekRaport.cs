/*
 * A report whose template is loaded from the dbo.WdrDek table by the declaration's system code.
 * PrepareRaport reads the row whose symbol equals Deklaracja.KodSystemowy, hands its raport column
 * to SetMainRaport and then always runs the base preparation. IsReadyToShow additionally requires
 * a non-empty _raport.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using pl.gov.briletec;
using SytaVo;

namespace miroTra.Classes
{
    public class WdrDekRaport : eBiznesRaport
    {
        protected string _nazwa;
        public DeklaracjaBase Deklaracja { get; protected set; }
        /// <summary>
        /// Needs Deklaracja to be set; when it is null this throws, and inside PrepareRaport that
        /// is caught and reported.
        /// </summary>
        public string KodSystemowy { get { return Deklaracja.KodSystemowy; } }
       
        public override string Nazwa
        {
            get { return _nazwa; }
        }

        public WdrDekRaport(Form okno)
            : base(okno)
        {
            
        }

       
        public override void PrepareRaport() 
        {

            
                
            // Failures, including a missing row, are reported through App.OnError and not
            // rethrown, and the wait cursor is reset on both paths.
            try
            {
                #region - Szablon
                if (_okno != null)
                    _okno.Cursor = Cursors.WaitCursor;
                var dt = new DataTable();
                //Pobieranie raportu z WdrDek
                App.SQLConnection.Fill("SELECT * FROM dbo.WdrDek WHERE symbol=@kodSystemowy", CommandType.Text, new List<SqlParameter>() { new SqlParameter("@kodSystemowy", KodSystemowy) }, null, dt);
                if (_okno != null)
                    _okno.Cursor = Cursors.Default;
                if (dt.Rows.Count > 0)
                {
                    // If several rows share the symbol, only the first one is used.
                    SetMainRaport(dt.Rows[0]["raport"].ToString());
                }
                else
                    throw new Exception("Nie znaleziono definicji raportu '" + KodSystemowy + "'");


                #endregion

            }
            catch (Exception e)
            {
                if (_okno != null)
                    _okno.Cursor = Cursors.Default;
                App.OnError(_okno, "pobierania wydruku", e);

            }


            base.PrepareRaport();

        }
        public override bool IsReadyToShow()
        {
            return base.IsReadyToShow() && !String.IsNullOrEmpty(_raport);
        } 
    }
}
