using System.Data;

namespace SytaVo.Kontrahenci
{
    /// <summary>
    /// Dane wydruku korespondencji, wypełnione przez wołającego.
    /// </summary>
    public class ds_korespondencja : DataSet
    {
        public ds_korespondencja()
        {
            DataSetName = "ds_korespondencja";
        }
    }
}
