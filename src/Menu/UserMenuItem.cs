/*
 * Represents one menu entry bound to a registered function by system name, with its own display
 * name, picture paths and item type, the first three falling back to the function's values.
 * Setting a picture path at once rebuilds the matching BitmapImage, and assigning MenuFunction
 * copies the function's pictures only into paths that are still null. XML holds everything as
 * attributes of a single empty UserMenuItem element; Command is never saved.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using ControlLibrary.RibbonControls.SourceRibbon;
using FunctionsManager.Functions;
using Utilities.MVVM;
using System.Windows.Media.Imaging;

namespace FunctionsManager.Menu
{
    public class UserMenuItem : IUserMenuItem, IXmlSerializable
    {
        private string              displayName;
        private BitmapImage         imageLarge;
        private BitmapImage         imageSmall;
        private Uri                 pathToSmallPic;
        private Uri                 pathToLargePic;
        private VisualFunctionBase  menuFunction;
        private MenuItemType        menuType;
        private RelayCommand<IUserMenuItem> commandRelay;

        #region IUserMenuItem Members

        [XmlAttribute]
        public string FunctionName
        {
            get
            {
                // An unbound item reports an empty name, which WriteXml saves and the setter below
                // turns back into a null function.
                return MenuFunction != null ? MenuFunction.SystemName : "";
            }

            set
            {
                if ( string.IsNullOrEmpty( value ) )
                    MenuFunction = null;
                else
                {
                    // An unregistered name yields null and unbinds the item; pictures copied from
                    // an earlier function stay in place.
                    MenuFunction = FunctionManager.GetFunction( value );
                }
            }
        }


        [XmlAttribute]
        public string DisplayName  
        {
            get
            {
                // The item's own name wins when non-empty; otherwise the function's Name is used,
                // e.g. displayName "" with a function named Print gives Print, and with no
                // function the result is null.
                return ( !string.IsNullOrEmpty( displayName ) ) ? displayName : 
                    ( MenuFunction != null ) ? MenuFunction.Name : null;
            }
            set
            {
                displayName = value;
            }
        }



        public BitmapImage LargeImageSource
        {
            get { return imageLarge; }
        }

        public BitmapImage SmallImageSource
        {
            get { return imageSmall; }
        }

        static void getImageFromPath( ref BitmapImage image, Uri pathToPic )
        {
            // Cleared first so that a null path also drops the old image, keeping image and path
            // in step.
            image = null;
            if ( pathToPic != null )
            {
                image = new BitmapImage(pathToPic);
            }
        }

        [XmlAttribute]
        public Uri PathToSmallPic
        {
            get { return pathToSmallPic; }
            set
            {
                pathToSmallPic = value;
                getImageFromPath(ref imageSmall, value);
            }
        }

        [XmlAttribute]
        public Uri PathToLargePic
        {
            get { return pathToLargePic; }
            set
            {
                pathToLargePic = value;
                getImageFromPath(ref imageLarge, value);
            }
        }

       

        [XmlIgnore]
        public VisualFunctionBase MenuFunction
        {
            get { return menuFunction; }
            set
            {
                menuFunction = value;

                if ( menuFunction != null )
                {
                    // Only empty paths are filled, so pictures set explicitly, such as from XML,
                    // take precedence over the function's.
                    if ( PathToLargePic == null ) PathToLargePic = menuFunction.PathToLargePic;
                    if ( PathToSmallPic == null ) PathToSmallPic = menuFunction.PathToSmallPic;
                }

            }
        }

        [XmlIgnore]
        public RelayCommand<IUserMenuItem> Command { get => commandRelay; set => commandRelay = value; }
        public MenuItemType MenuItemType { get => menuType; set => menuType = value; }

        #endregion

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml( XmlReader reader )
        {
            string largePic = reader.GetAttribute( "PathToLargePic" );
            string smallPic = reader.GetAttribute( "PathToSmallPic" );
            // Pictures are read before FunctionName so the function's pictures only fill paths the
            // XML left out; in the other order a missing attribute would overwrite them with null.
            // The single-argument Uri constructor rejects relative strings.
            PathToLargePic = largePic != null ? new Uri( largePic ) : null;
            PathToSmallPic = smallPic != null ? new Uri( smallPic ) : null;
            FunctionName   = reader.GetAttribute( "FunctionName" );
            DisplayName    = reader.GetAttribute( "DisplayName" );
            string itemType = reader.GetAttribute( "MenuItemType" );
            // Enum.Parse here is case-sensitive and throws on an unknown name; a missing attribute
            // falls back to PortraitSmallMenuItem.
            MenuItemType   = itemType != null ? (MenuItemType)Enum.Parse( typeof( MenuItemType ), itemType ) : MenuItemType.PortraitSmallMenuItem;
        }

        public void WriteXml( XmlWriter writer )
        {
            writer.WriteStartElement( "UserMenuItem" );

            // Paths copied in from the function are stored on the item, so they are saved too and
            // become explicit on the next load.
            if ( PathToLargePic != null )
            {
                writer.WriteStartAttribute( "PathToLargePic" );
                writer.WriteString( PathToLargePic.ToString() );
                writer.WriteEndAttribute();
            }

            if ( PathToSmallPic != null )
            {
                writer.WriteStartAttribute( "PathToSmallPic" );
                writer.WriteString( PathToSmallPic.ToString() );
                writer.WriteEndAttribute();
            }

            writer.WriteStartAttribute( "FunctionName" );
            writer.WriteString( FunctionName );
            writer.WriteEndAttribute();

            writer.WriteStartAttribute( "DisplayName" );
            // The getter's value is saved, so a name inherited from the function is written as the
            // item's own and no longer follows later changes to the function's Name.
            writer.WriteString( DisplayName );
            writer.WriteEndAttribute();

            writer.WriteStartAttribute( "MenuItemType" );
            writer.WriteString( MenuItemType.ToString() );
            writer.WriteEndAttribute();

            writer.WriteEndElement();
        }

        #endregion
    }
}
