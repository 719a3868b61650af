namespace ZenriBex
{
    /// <summary>
    /// Window message numbers used by the controls.
    /// </summary>
    internal static class NativeConstants
    {
        public const int WM_PAINT = 0x000F;
    }
}
