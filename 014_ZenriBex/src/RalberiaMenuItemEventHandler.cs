namespace ZenriBex
{
    /// <summary>
    /// Handler for menu item drop-down events.
    /// </summary>
    public delegate void RalberiaMenuItemDropDown(object sender, MenuItemDropDownEventArgs e);
}
