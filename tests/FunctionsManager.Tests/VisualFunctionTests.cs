/*
 * Checks two function kinds: one builds its workspace through the delegate given to its
 * constructor, the other runs a custom action when asked.
 */
using FunctionsManager.Functions;
using Utilities.MVVM;
using Xunit;

namespace FunctionsManager.Tests
{
    public class VisualFunctionTests
    {
        // Stands for a workspace of the calling program.
        private class TestWorkspace : IMultiViewWorkspace
        {
        }

        [Fact]
        public void CreateWorkspaceReturnsWhatItsDelegateBuilds()
        {
            var workspace = new TestWorkspace();
            var function = new VisualFunction( "screen.open", "Open", null, typeof( TestWorkspace ), () => workspace );

            Assert.Same( workspace, function.CreateWorkspace() );
        }

        [Fact]
        public void ExecuteCustomActionRunsItsAction()
        {
            int runs = 0;
            // The lambda captures runs, so each call of the action raises the count seen below;
            // one call must give 1.
            var function = new CustomActionVisualFunction( () => runs++ );

            function.ExecuteCustomAction();

            Assert.Equal( 1, runs );
        }
    }
}
