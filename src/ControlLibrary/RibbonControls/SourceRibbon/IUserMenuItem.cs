namespace ControlLibrary.RibbonControls.SourceRibbon
{
    /// <summary>
    /// An item of the user's ribbon menu, shown as a ribbon button.
    /// </summary>
    public interface IUserMenuItem
    {
    }
}
