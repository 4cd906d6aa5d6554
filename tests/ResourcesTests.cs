using System.Linq;
using System.Reflection;
using Xunit;

namespace SYNETIX.Tests
{
    public class ResourcesTests
    {
        // Resources.Designer.cs の全キー（文字列・画像・アイコン）が resx から引けること
        [Fact]
        public void EveryResourceKeyResolves()
        {
            var lstMissing = typeof(Properties.Resources)
                .GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(p => p.Name != "ResourceManager" && p.Name != "Culture" && p.GetValue(null) == null)
                .Select(p => p.Name).ToList();
            Assert.Empty(lstMissing);
        }
    }
}
