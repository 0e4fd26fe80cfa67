/*
 * Keeps one process-wide registry of visual functions keyed by SystemName, so menu code can turn a
 * saved name back into its function object. Functions have to be registered before any lookup by
 * name, because looking up an unknown name returns null instead of failing.
 */
using System;
using System.Collections.Generic;

namespace FunctionsManager.Functions
{
    public static class FunctionManager
    {
        public static void Register( VisualFunctionBase visFun )
        {
            // Keys use the default ordinal, case-sensitive string comparer, so "Report" and
            // "report" would be two distinct entries.
            if ( string.IsNullOrEmpty( visFun.SystemName ) )
                throw new Exception( "Try to register function with empty system name!" );

            if ( registeredFunctions.ContainsKey( visFun.SystemName ) )
                throw new Exception( "Try to register function with duplicate system name!" );

            registeredFunctions.Add( visFun.SystemName, visFun );
        }

        public static VisualFunctionBase GetFunction( string systemName )
        {
            return registeredFunctions.ContainsKey( systemName ) ? registeredFunctions[systemName] : null;
        }

        public static List<VisualFunctionBase> GetAllRegisteredFunctions()
        {
            // A fresh list is returned, so callers may change it without touching the registry.
            List<VisualFunctionBase> functions = new List<VisualFunctionBase>();
            foreach ( VisualFunctionBase visFunc in registeredFunctions.Values )
            {
                functions.Add( visFunc );
            }

            return functions;
        }

        public static bool ContainsFunction( string systemName )
        {
            return registeredFunctions.ContainsKey( systemName );
        }

        private static readonly Dictionary<string, VisualFunctionBase> registeredFunctions =
            new Dictionary<string, VisualFunctionBase>();
    }
}
