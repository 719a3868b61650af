/*
 * Builds a report-definition XML fragment that describes two DataTables as data sets, listing each
 * table's columns as fields and giving it a local query that names a DataSet. ToString handles DS
 * first and then DS1, calls ds_filds once per column, and returns one "<DataSets>" string.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SytaVo.RaportDesign
{
    public class Generator
    {

        public class GR_DataSet
        {
            public DataTable DS;
            public DataTable DS1;
            /// <summary>
            /// DS and DS1 must both be set, and DS must belong to a DataSet, because their names
            /// are read directly.
            /// </summary>
            public override string ToString()
            {
                string retu;
                retu = "  <DataSets>";
                retu += "<DataSet Name=\"" + DS.TableName + "\"><Fields>";
                foreach (DataColumn d in DS.Columns)
                {
                    retu += ds_filds(d.ColumnName, d.DataType);
                }
                retu += "</Fields><Query><DataSourceName>" + DS.DataSet.DataSetName + "</DataSourceName><CommandText>/* Local Query */</CommandText></Query></DataSet>";
                retu += "<DataSet Name=\"" + DS1.TableName + "\"><Fields>";
                foreach (DataColumn d in DS1.Columns)
                {
                    
                    retu+= ds_filds(d.ColumnName,d.DataType);
                }
                retu += "</Fields><Query><DataSourceName>" + DS.DataSet.DataSetName + "</DataSourceName><CommandText>/* Local Query */</CommandText></Query></DataSet>";
                retu += "</DataSets>";
                return retu;
            }
            private string ds_filds(string name, Type typ)
            {
                
                // A column named "Order Date" gets Name "Order_Date", while DataField keeps "Order
                // Date"; the type is written by its full name, for example System.DateTime.
                return "<Field Name=\"" + name.Replace(" ", "_") + "\"><DataField>" + name + "</DataField><rd:TypeName>" + typ.ToString() + "</rd:TypeName></Field>";

            }
        }
    }
}
