using System.Collections.Generic;

namespace ControlLibrary.RibbonControls.SourceRibbon
{
    /// <summary>
    /// The user's ribbon menu: its groups.
    /// </summary>
    public interface IUserMenu
    {
        List<IUserMenuGroup> Groups { get; }
    }
}
