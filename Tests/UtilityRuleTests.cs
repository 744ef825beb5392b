using Utility;
using Xunit;

namespace Tests
{
    public class UtilityRuleTests
    {
        [Fact]
        public void StringUtil_IsBlank_treats_null_empty_and_spaces_as_blank()
        {
            Assert.True(StringUtil.IsBlank(null));
            Assert.True(StringUtil.IsBlank("   "));
            Assert.False(StringUtil.IsBlank(" 1 "));
        }
    }
}
