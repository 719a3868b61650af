using System.Data;

namespace SytaVo.Items.Forms
{
    /// <summary>
    /// The data of the posting printout (WdrDekret): the tables that rFinDekret returns, taken as
    /// they come.
    /// </summary>
    public class ds_dekret : DataSet
    {
        public ds_dekret()
        {
            DataSetName = "ds_dekret";
        }
    }
}
