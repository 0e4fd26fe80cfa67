/*
 * A visual function that opens a workspace: CreateWorkspace runs the factory delegate passed to
 * the constructor on each call and returns its result, while WorkspaceType is only stored
 * alongside it.
 */
using System;
using Utilities.MVVM;


namespace FunctionsManager.Functions
{
    public class VisualFunction : VisualFunctionBase
    {
        public Type WorkspaceType { get; set; }

        public IMultiViewWorkspace CreateWorkspace()
        {
            return createWorkspaceDelegate.Invoke();
        }

        public delegate IMultiViewWorkspace CreateWorkspaceDelegate();

        readonly CreateWorkspaceDelegate createWorkspaceDelegate;

        public VisualFunction( CreateWorkspaceDelegate createWorkspace )
        {
            createWorkspaceDelegate = createWorkspace;
        }

        public VisualFunction(string systemName, string name, Uri pathToPic, Type workspaceType, CreateWorkspaceDelegate createWorkspace )
            :this( createWorkspace)
        {
            // Only the large picture is set here; PathToSmallPic stays null unless assigned later.
            PathToLargePic = pathToPic;
            Name             = name;
            SystemName       = systemName;
            WorkspaceType      = workspaceType;
        }
    }
}
