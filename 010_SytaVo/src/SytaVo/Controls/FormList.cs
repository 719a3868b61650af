namespace SytaVo.Controls
{
    /// <summary>
    /// Base of the list and edit windows; the window behaviour is in BaseForm.
    /// </summary>
    public class FormList : BaseForm
    {
    }
}
