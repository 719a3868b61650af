namespace ZenriBex
{
    /// <summary>
    /// Handlers for menu item drop-down and SQL command events and their completion.
    /// </summary>
    public delegate void RalberiaMenuItemDropDown(object sender, MenuItemDropDownEventArgs e);
    public delegate void SQLCommandEventHandler(object sender, RalberiaSQLConnectionCommandEventArgs e);
    public delegate void SQLCommandExecutedEventHandler(object sender, RalberiaSQLConnectionCommandExecutedEventArgs e);
}
