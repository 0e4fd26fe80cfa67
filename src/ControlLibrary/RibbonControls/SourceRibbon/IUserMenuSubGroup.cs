using System.Collections.Generic;

namespace ControlLibrary.RibbonControls.SourceRibbon
{
    /// <summary>
    /// A subgroup of the user's ribbon menu: its items.
    /// </summary>
    public interface IUserMenuSubGroup
    {
        List<IUserMenuItem> Items { get; }
    }
}
