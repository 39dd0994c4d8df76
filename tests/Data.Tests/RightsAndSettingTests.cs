/*
 * Checks that a user group right finds its enum member from a catalog id, and that Setting raises
 * its static default-screen events only on real changes. The handlers are removed in finally,
 * because static events would otherwise keep counting in later tests.
 */
using Data.Entities;
using Xunit;

namespace Data.Tests
{
    public class RightsAndSettingTests
    {
        [Fact]
        public void UserGroupRightTypeComesFromItsCatalogId()
        {
            var right = new UserGroupRight { RightCatalogId = 4005 };
            Assert.Equal(RightCatalogEnum.Admin_Tasks_Cancel_Order, right.RightType);
        }

        [Fact]
        public void SettingTellsWhenTheDefaultOrderScreenChanges()
        {
            int eatIn = 0, takeAway = 0;
            GlobalEntities.MyEventHandler onEatIn = () => eatIn++, onTakeAway = () => takeAway++;
            Setting.OpenEatInByDefaultChanged += onEatIn;
            Setting.OpenTakeAwayByDefaultChanged += onTakeAway;
            try
            {
                var setting = new Setting { OpenEatInByDefault = true };
                // Setting the same value again raises nothing, so eatIn stays at 1.
                setting.OpenEatInByDefault = true;
                setting.OpenTakeAwayByDefault = true;
                setting.OpenTakeAwayByDefault = false;
                Assert.Equal(1, eatIn);
                // True and then false are both changes, so takeAway reaches 2.
                Assert.Equal(2, takeAway);
            }
            finally
            {
                Setting.OpenEatInByDefaultChanged -= onEatIn;
                Setting.OpenTakeAwayByDefaultChanged -= onTakeAway;
            }
        }
    }
}
