using System.Windows.Forms;

namespace SytaVo.Controls
{
    /// <summary>
    /// Picks an accounting period; App.ComboLoad names its columns (parent, value, display, dates,
    /// active flag) and hands it the list of periods.
    /// </summary>
    public class OkresSelector : ComboBox
    {
        public string OkresValueParentMember { get; set; }
        public string OkresValueMember { get { return ValueMember; } set { ValueMember = value; } }
        public string OkresDisplayMember { get { return DisplayMember; } set { DisplayMember = value; } }
        public string OkresDataOdMember { get; set; }
        public string OkresDataDoMember { get; set; }
        public string OkresAktywnyMember { get; set; }
        public object OkresDataSource { get { return DataSource; } set { DataSource = value; } }
    }
}
