/*
 * Delegate that takes EditFormEventArgs and returns a Windows Forms Form.
 */
namespace SytaVo
{
    public delegate System.Windows.Forms.Form EditFormEventHandler(object sender, EditFormEventArgs e);
}
