/*
 * Represents one named group of menu subgroups, read and written as a UserMenuGroup element with
 * UserMenuSubGroup children. Reading hands each child to UserMenuSubGroup.ReadXml and keeps only
 * subgroups that ended up with items; writing emits the DisplayName attribute, then each subgroup
 * in list order.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using ControlLibrary.RibbonControls.SourceRibbon;

namespace FunctionsManager.Menu
{
    public class UserMenuGroup : IUserMenuGroup, IXmlSerializable
    {
        #region IUserMenuGroup Members

        [XmlAttribute]
        public string DisplayName { get; set; }

        public UserMenuGroup()
        {
            SubGroups = new List<IUserMenuSubGroup>();
        }

        [XmlIgnore]
        public List<IUserMenuSubGroup> SubGroups { get; set; }

        #endregion

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Expects the reader on the UserMenuGroup start element; stops at the next node of that
        /// name, its end tag, or at once on an empty element, saved with no subgroups.
        /// </summary>
        public void ReadXml( XmlReader reader )
        {
            SubGroups.Clear();
            DisplayName = reader.GetAttribute( "DisplayName" );
            if ( reader.IsEmptyElement )
                return;

            UserMenuSubGroup ums;
            do
            {
                // Each subgroup's ReadXml returns with the reader on that subgroup's end tag, or
                // on the element itself when it is empty, so this Read moves on to the following
                // sibling.
                reader.Read();
                if ( reader.LocalName.Equals( "UserMenuSubGroup" ) )
                {
                    reader.MoveToContent();
                    ums = new UserMenuSubGroup();
                    ums.ReadXml( reader );

                    if ( ums.Items.Count > 0 )
                    {
                        SubGroups.Add( ums );
                    }
                }
            } while ( !reader.LocalName.Equals( "UserMenuGroup" ) );
        }

        public void WriteXml( XmlWriter writer )
        {
            writer.WriteStartElement( "UserMenuGroup" );
            writer.WriteStartAttribute( "DisplayName" );
            // XmlWriter writes no content for a null string, so a null DisplayName is saved as an
            // empty attribute and reads back as an empty string.
            writer.WriteString( DisplayName );
            writer.WriteEndAttribute();

            // The cast requires every subgroup to be a UserMenuSubGroup.
            foreach ( UserMenuSubGroup ums in SubGroups )
            {
                ums.WriteXml( writer );
            }

            writer.WriteEndElement();
        }

        #endregion
    }
}
