namespace ZenriBex
{
    /// <summary>
    /// Tree combo loaded from a table whose columns come as display, parent, value and active
    /// member: the RalberiaTreeViewCombo under the member names of that load.
    /// </summary>
    public class TreeGridViewCombo : RalberiaTreeViewCombo
    {
        public string ValueParentMember
        {
            get { return ParentMember; }
            set { ParentMember = value; }
        }

        public new string AktywnyMember
        {
            get { return ActivMember; }
            set { ActivMember = value; }
        }
    }
}
