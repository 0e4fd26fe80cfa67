/*
 * Checks that the static add helpers of the user menu drop empty parts, and that an empty menu
 * saves to XML and loads back. Loading runs on a worker task with a time limit, so a deserializer
 * that never returns fails the test.
 */
using System;
using System.Threading.Tasks;
using System.Xml.Linq;
using ControlLibrary.RibbonControls.SourceRibbon;
using FunctionsManager.Menu;
using Xunit;

namespace FunctionsManager.Tests
{
    // No UserMenuItem here: its BitmapImage fields don't load under Mono.
    public class UserMenuTests
    {
        private class TestItem : IUserMenuItem
        {
        }

        [Fact]
        public void OnlySubGroupsAndGroupsThatHoldSomethingAreAdded()
        {
            var menu = new UserMenu();
            var group = new UserMenuGroup();
            var subGroup = new UserMenuSubGroup();

            // The subgroup has no items yet, so neither it nor the group holding it is expected to
            // be added.
            UserMenu.AddUserMenuSubGroup( group, subGroup );
            UserMenu.AddUserMenuGroup( menu, group );
            Assert.Empty( group.SubGroups );
            Assert.Empty( menu.Groups );

            subGroup.Items.Add( new TestItem() );
            UserMenu.AddUserMenuSubGroup( group, subGroup );
            UserMenu.AddUserMenuGroup( menu, group );
            // Assert.Single returns the one element, which must be the same instance.
            Assert.Same( subGroup, Assert.Single( group.SubGroups ) );
            Assert.Same( group, Assert.Single( menu.Groups ) );
        }

        [Fact]
        public async Task EmptyMenuSavesAndLoadsBack()
        {
            string xml = new UserMenu().Serialize();
            Assert.Equal( "UserMenu", XDocument.Parse( xml ).Root.Name.LocalName );

            Assert.Empty( ( await LoadWithin10Seconds( xml ) ).Groups );

            // A group with no subgroups is saved as an empty element.
            xml = "<UserMenu><UserMenuGroup DisplayName=\"Stock\" /></UserMenu>";
            Assert.Empty( ( await LoadWithin10Seconds( xml ) ).Groups );
        }

        private static async Task<UserMenu> LoadWithin10Seconds( string xml )
        {
            var load = Task.Run( () => UserMenu.Deserialize( xml ) );
            // Task.WhenAny gives whichever task finishes first; if the ten-second delay wins, the
            // load counts as hung and the assertion fails.
            Assert.Same( load, await Task.WhenAny( load, Task.Delay( TimeSpan.FromSeconds( 10 ) ) ) );
            // Awaiting the finished task yields the menu or rethrows any exception from
            // Deserialize.
            return await load;
        }
    }
}
