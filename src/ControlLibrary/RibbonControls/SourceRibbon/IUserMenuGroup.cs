using System.Collections.Generic;

namespace ControlLibrary.RibbonControls.SourceRibbon
{
    /// <summary>
    /// A group of the user's ribbon menu: its subgroups.
    /// </summary>
    public interface IUserMenuGroup
    {
        List<IUserMenuSubGroup> SubGroups { get; }
    }
}
