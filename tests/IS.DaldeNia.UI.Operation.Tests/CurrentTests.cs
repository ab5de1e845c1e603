/*
 * Checks that Current.SignIn(1) fills the session's inspector, inspectorate, region and rights for
 * inspector 1, and that an unknown right code is refused.
 */
using IS.DaldeNia.Platform.DAL.Common;
using Xunit;

namespace IS.DaldeNia.UI.Operation.Tests
{
    public class CurrentTests
    {
        [Fact]
        public void SignInFillsTheSessionFromTheInspectorsRows()
        {
            Current.SignIn(1);

            Assert.Equal(1, Current.Inspector_Id);
            Assert.Equal(2, Current.Inspectorate_Id);
            Assert.Equal(1, Current.InspectorateCode);
            Assert.False(Current.IsMain);
            Assert.Equal(68, Current.RegionCode);
            Assert.True(Current.HasRight("IN"));
            Assert.False(Current.HasRight("XX"));
        }
    }
}
