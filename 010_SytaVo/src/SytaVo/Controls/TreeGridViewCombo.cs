using System.Windows.Forms;

namespace SytaVo.Controls
{
    /// <summary>
    /// A combo over a tree of records: ValueParentMember names the parent column and AktywnyMember
    /// the active flag, beside the usual display and value members that App.ComboLoad sets.
    /// </summary>
    public class TreeGridViewCombo : ComboBox
    {
        public string ValueParentMember { get; set; }
        public string AktywnyMember { get; set; }
    }
}
