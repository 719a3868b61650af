using System;
using System.Windows.Forms;

namespace SytaVo.Controls
{
    public class TextBoxKonto : TextBox
    {
    }
}
