namespace Utilities.MVVM
{
    /// <summary>
    /// A screen's workspace, built by a VisualFunction's delegate; the calling program's
    /// workspaces implement it.
    /// </summary>
    public interface IMultiViewWorkspace
    {
    }
}
