/*
 * Declares delegates that map an object to a ComboDokumentItem or return a data source object.
 */
namespace SytaVo.Controls
{
    public delegate ComboDokument.ComboDokumentItem ComboDokumentGetItemDelegate(object obj);

    public delegate object DataSourceNeaded();
}
