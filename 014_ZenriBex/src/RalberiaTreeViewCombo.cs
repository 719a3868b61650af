using System;
using System.Windows.Forms;

namespace ZenriBex
{
    public class RalberiaTreeViewCombo : ComboBox
    {
    }
}
