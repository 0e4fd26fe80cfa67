/*
 * Holds the root of a user-built menu, a tree of groups, subgroups and items, and reads and writes
 * it as XML. The static helpers build the tree bottom-up and prune empties: an item is added only
 * when its function name is registered, a subgroup only once it holds items, a group only once it
 * holds subgroups. ReadXml prunes the same way, so a saved entry whose function is no longer
 * registered vanishes on load, along with any subgroup or group it leaves empty.
 */
using System;
using System.Collections.Generic;
using ControlLibrary.RibbonControls.SourceRibbon;
using FunctionsManager.Functions;
using Utilities.XmlParsing;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace FunctionsManager.Menu
{
    [Serializable]
    public class UserMenu : XmlSerializableBase<UserMenu>, IUserMenu, IXmlSerializable
    {
        private List<IUserMenuGroup> groups;

        public UserMenu()
        {
            // Created here so ReadXml can clear it and the helpers can add to it without a null
            // check.
            Groups = new List<IUserMenuGroup>();
        }

        #region IUserMenu Members

        public List<IUserMenuGroup> Groups { get => groups; set => groups = value; }

        public static void AddUserMenuItem( IUserMenuSubGroup subGroup, string functionName)
        {
            AddUserMenuItem( subGroup, functionName, MenuItemType.PortraitSmallMenuItem );
        }

        public static void AddUserMenuItem( IUserMenuSubGroup subGroup, string functionName, MenuItemType itemType )
        {
            var function = FunctionManager.GetFunction( functionName );
            if ( function != null)
            {
                UserMenuItem newItem = new UserMenuItem();
                newItem.MenuFunction = function;
                newItem.MenuItemType = itemType;

                subGroup.Items.Add( newItem );
            }
        }

        public static void AddUserMenuSubGroup( IUserMenuGroup group, IUserMenuSubGroup subGroup )
        {
            // Checked at call time, so a subgroup filled only afterwards never enters the group;
            // add items first.
            if ( subGroup.Items.Count > 0 )
            {
                group.SubGroups.Add( subGroup );
            }
        }

        public static void AddUserMenuGroup( IUserMenu menu, IUserMenuGroup group )
        {
            if ( group.SubGroups.Count > 0 )
            {
                menu.Groups.Add( group );
            }
        }

        #endregion

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// A root element not named UserMenu, or an empty one, leaves Groups empty rather than failing.
        /// </summary>
        public void ReadXml( XmlReader reader )
        {
            Groups.Clear();

            reader.MoveToContent();
            if(reader.LocalName.Equals( "UserMenu" ) && !reader.IsEmptyElement )
            {
                UserMenuGroup umg;        
                do
                {
                    // Whitespace nodes have an empty LocalName and are skipped; each group's
                    // ReadXml leaves the reader on that group's end tag, so this Read steps past
                    // it.
                    reader.Read();
                    if ( reader.LocalName.Equals( "UserMenuGroup" ) )
                    {
                        reader.MoveToContent();
                        umg = new UserMenuGroup();
                        umg.ReadXml( reader );

                        if ( umg.SubGroups.Count > 0 )
                        {
                            Groups.Add( umg );
                        }
                    }
                } while ( !reader.LocalName.Equals( "UserMenu" ) );
            }
        }

        public void WriteXml( XmlWriter writer )
        {
            // Writes only the group elements, and the cast requires every entry to be a
            // UserMenuGroup.
            foreach ( UserMenuGroup umg in Groups )
            {
                umg.WriteXml( writer );
            }
        }
        #endregion
    }
}
