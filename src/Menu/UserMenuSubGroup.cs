/*
 * Represents one named subgroup of menu items, read and written as a UserMenuSubGroup element
 * whose UserMenuItem children carry all item data in attributes. Items are parsed by
 * UserMenuItem.ReadXml and kept only when their function name resolved through FunctionManager.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using ControlLibrary.RibbonControls.SourceRibbon;

namespace FunctionsManager.Menu
{
    public class UserMenuSubGroup : IUserMenuSubGroup, IXmlSerializable
    {
        #region IUserMenuSubGroup Members

        [XmlAttribute]
        public string DisplayName { get; set; }

        public UserMenuSubGroup()
        {
            Items = new List<IUserMenuItem>();
        }

        [XmlIgnore]
        public List<IUserMenuItem> Items { get; set; }

        #endregion

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Expects the reader on the UserMenuSubGroup start element and reads until a node of that
        /// name is reached again, its end tag; an empty element, saved with no items, ends there.
        /// </summary>
        public void ReadXml( XmlReader reader )
        {
            Items.Clear();
            DisplayName = reader.GetAttribute( "DisplayName" );
            if ( reader.IsEmptyElement )
                return;

            UserMenuItem umi;
            do
            {
                // UserMenuItem.ReadXml reads attributes only and leaves the reader on the
                // self-closing item element, so this Read moves to the next sibling.
                reader.Read();
                if ( reader.LocalName.Equals( "UserMenuItem" ) )
                {
                    reader.MoveToContent();
                    umi = new UserMenuItem();
                    umi.ReadXml( reader );

                    // An unknown or empty FunctionName leaves MenuFunction null, and such items
                    // are dropped.
                    if ( umi.MenuFunction != null )
                    {
                        Items.Add( umi );
                    }
                }
            } while ( !reader.LocalName.Equals( "UserMenuSubGroup" ) );
        }

        public void WriteXml( XmlWriter writer )
        {
            writer.WriteStartElement( "UserMenuSubGroup" );
            writer.WriteStartAttribute( "DisplayName" );
            // As in the group, a null DisplayName is written as an empty attribute.
            writer.WriteString( DisplayName );
            writer.WriteEndAttribute();

            // The cast requires every item to be a UserMenuItem.
            foreach ( UserMenuItem umi in Items )
            {
                umi.WriteXml( writer );
            }

            writer.WriteEndElement();
        }

        #endregion
    }
}
