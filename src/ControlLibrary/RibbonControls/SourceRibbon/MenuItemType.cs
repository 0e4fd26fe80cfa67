namespace ControlLibrary.RibbonControls.SourceRibbon
{
    /// <summary>
    /// How a menu item is shown on the ribbon; the first value is the default.
    /// </summary>
    public enum MenuItemType
    {
        PortraitSmallMenuItem
    }
}
