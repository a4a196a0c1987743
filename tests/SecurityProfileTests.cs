/*
 * Checks the three security profiles against levels 0 to 5: which levels each static IsSupport
 * accepts, and which items and tag a profile built afterwards carries. IsSupport also records the
 * level for profiles constructed later, so each test calls it before new and the order of calls
 * matters.
 */
using System.Linq;
using nportcmd.Security.profiles;
using Xunit;

namespace nportcmd.Tests
{
    public class SecurityProfileTests
    {
        /// <summary>
        /// Tag of each item, in the profile's item order.
        /// </summary>
        static string[] Tags(mxstudio_interface.platform.Security.SecurityProfile p)
        {
            return p.Items.Select(i => i.GetTag()).ToArray();
        }

        [Fact]
        public void EachProfileSupportsItsLevels()
        {
            // The baseline profile accepts levels 0 to 4 and refuses 5; Level1 refuses level 2,
            // and Level2 refuses levels 1 and 2.
            Assert.Equal(new[] { true, true, true, true, true, false },
                new[] { 0, 1, 2, 3, 4, 5 }.Select(BasicSecurityProfile.IsSupport));
            Assert.Equal(new[] { true, true, false, true, true },
                new[] { 0, 1, 2, 3, 4 }.Select(IEC62443Level1.IsSupport));
            Assert.Equal(new[] { true, false, false, true, true },
                new[] { 0, 1, 2, 3, 4 }.Select(IEC62443Level2.IsSupport));
        }

        [Fact]
        public void BaselineItemsFollowTheLastLevelAsked()
        {
            BasicSecurityProfile.IsSupport(2);
            var baseline = new BasicSecurityProfile();
            Assert.Contains("SECURITY.ITEM.IDC.SECURE.CONSOLE5000", Tags(baseline));
            Assert.Equal("SECURITY.PROFILE.BASELINE", baseline.GetTag());

            // Level 4 switches later baseline profiles to items whose tags end in G2.
            BasicSecurityProfile.IsSupport(4);
            Assert.All(Tags(new BasicSecurityProfile()), t => Assert.EndsWith("G2", t));

            // An unsupported level keeps the previous level's items.
            BasicSecurityProfile.IsSupport(9);
            Assert.All(Tags(new BasicSecurityProfile()), t => Assert.EndsWith("G2", t));
        }

        [Fact]
        public void IecProfilesUseG2ItemsOnlyAtLevel4()
        {
            IEC62443Level1.IsSupport(4);
            var medium = new IEC62443Level1();
            Assert.Equal(9, medium.Items.Count);
            Assert.Equal("SECURITY.PROFILE.LEVEL1", medium.GetTag());

            IEC62443Level2.IsSupport(0);
            var high = new IEC62443Level2();
            Assert.Contains("SECURITY.ITEM.IDC.HIGH.SECURE", Tags(high));
            Assert.DoesNotContain(Tags(high), t => t.EndsWith(".G2"));
            Assert.Equal("SECURITY.PROFILE.LEVEL2", high.GetTag());
        }
    }
}
