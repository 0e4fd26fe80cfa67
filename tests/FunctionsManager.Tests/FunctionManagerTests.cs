/*
 * Checks the static function registry through its public calls: lookup by a registered name,
 * refusal of empty and repeated names without replacing the first entry, null and false for
 * unknown names, and a list of all functions that is handed out as a separate copy.
 */
using System;
using FunctionsManager.Functions;
using Xunit;

namespace FunctionsManager.Tests
{
    // The registry is static and shared by the whole run, so each test uses its own names.
    public class FunctionManagerTests
    {
        [Fact]
        public void RegisteredFunctionIsFound()
        {
            var function = new VisualFunctionBase( "registry.found", "Found", null );
            FunctionManager.Register( function );

            Assert.Same( function, FunctionManager.GetFunction( "registry.found" ) );
            Assert.True( FunctionManager.ContainsFunction( "registry.found" ) );
        }

        [Fact]
        public void EmptyAndDuplicateNamesAreRefused()
        {
            // xUnit's Assert.Throws matches the exact type, so a subclass of Exception thrown here
            // would fail the test.
            Assert.Throws<Exception>( () => FunctionManager.Register( new VisualFunctionBase( "", "Empty", null ) ) );

            FunctionManager.Register( new VisualFunctionBase( "registry.duplicate", "First", null ) );
            var second = new VisualFunctionBase( "registry.duplicate", "Second", null );
            Assert.Throws<Exception>( () => FunctionManager.Register( second ) );
            // The refused second registration must leave the first one, named First, in place.
            Assert.Equal( "First", FunctionManager.GetFunction( "registry.duplicate" ).Name );
        }

        [Fact]
        public void UnknownNameGivesNull()
        {
            Assert.Null( FunctionManager.GetFunction( "registry.unknown" ) );
            Assert.False( FunctionManager.ContainsFunction( "registry.unknown" ) );
        }

        [Fact]
        public void AllRegisteredFunctionsIsACopy()
        {
            var function = new VisualFunctionBase( "registry.copy", "Copy", null );
            FunctionManager.Register( function );

            var functions = FunctionManager.GetAllRegisteredFunctions();
            Assert.Contains( function, functions );
            // Clearing the returned list must not remove anything from the registry, as the next
            // lookup shows.
            functions.Clear();

            Assert.Contains( function, FunctionManager.GetAllRegisteredFunctions() );
        }
    }
}
