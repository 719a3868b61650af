/*
 * Delegate type for handlers that receive a DataSourceEventArgs payload.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using SytaVo.Classes;

namespace SytaVo
{
    public delegate void DataSourceDelegate(object sender, DataSourceEventArgs e);
}
