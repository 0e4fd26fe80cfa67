/*
 * A menu-registrable function that, rather than opening a workspace, invokes the callback supplied
 * at construction every time ExecuteCustomAction is called.
 */
namespace FunctionsManager.Functions
{
    public class CustomActionVisualFunction : VisualFunctionBase
    {
        public void ExecuteCustomAction()
        {
            executeCustomActionDelegate.Invoke();
        }

        public delegate void ExecuteCustomActionDelegate();

        private readonly ExecuteCustomActionDelegate executeCustomActionDelegate;

        public CustomActionVisualFunction( ExecuteCustomActionDelegate executeCustomAction )
        {
            executeCustomActionDelegate = executeCustomAction;
        }
    }
}
