namespace miroTra.Tools
{
    /// <summary>
    /// A page of the install wizard: OnInit when it is shown, OnGoNext when "Dalej" is pressed.
    /// </summary>
    public interface IStepPanel
    {
        void OnInit();
        void OnGoNext();
    }
}
