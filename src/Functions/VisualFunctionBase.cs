/*
 * Descriptive data shared by visual functions; SystemName is the key FunctionManager registers and
 * looks up, and Name is what menu items show by default.
 */
using System;

namespace FunctionsManager.Functions
{
    public class VisualFunctionBase
    {
        public string Name { get; set; }

        public string SystemName { get; set; }

        public Uri PathToLargePic { get; set; }

        public Uri PathToSmallPic { get; set; }

        public VisualFunctionBase()
        {
        }

        public VisualFunctionBase( string systemName, string name, Uri pathToPic )
        {
            // This constructor leaves PathToSmallPic null.
            PathToLargePic = pathToPic;
            Name             = name;
            SystemName       = systemName;
        }
    }
}
