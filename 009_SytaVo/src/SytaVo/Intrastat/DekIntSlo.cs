/*
 * Wraps SQL.DekIntSlo records as objects implementing IiD, so that generic selectors can address
 * them by ID. ID reads and writes Dekint_slo_id.
 */
using SytaVo.Classes;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SytaVo.Intrastat
{
	public class DekIntSlo : SQL.DekIntSlo, IiD
	{
		public DekIntSlo(SytaVo.SQL.DekIntSlo slo) : base (slo)
		{
        }

        /// <summary>
        /// Reads the table through a data reader into base records and wraps each one in order; an
        /// empty table gives an empty list.
        /// </summary>
        public static List<DekIntSlo> Parse(DataTable table)
        {
            List<DekIntSlo> towary = new List<DekIntSlo>();
            foreach (SQL.DekIntSlo dto in SQL.DekIntSlo.Parse(table.CreateDataReader()))
            {
                towary.Add(new DekIntSlo(dto));
            }
            return towary;
        }

        #region IiD Members

        public long ID
        {
            get { return Dekint_slo_id;  }
            set {  Dekint_slo_id = value; }
        }

        #endregion
    }
}
