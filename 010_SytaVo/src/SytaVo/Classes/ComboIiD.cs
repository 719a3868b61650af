/*
 * Contract for a control that exposes its selected item as a long id.
 */
namespace SytaVo.Classes
{
    public interface ComboIiD
    {
        long SelectedItemID { get; set; }
    }
}
