/*
 * Registers item definitions in ItemRegistry's shared table and reads them back.
 */
using model;
using Xunit;

namespace tests
{
    /// <summary>
    /// ItemRegistry's table is static and shared, so each test here uses its own index, 10, 20 or
    /// 30, to keep the tests from seeing each other's entries.
    /// </summary>
    public class ItemRegistryTests
    {
        [Fact]
        public void RegisteredItemIsFoundWithItsBigImageId()
        {
            ItemInfo info = new ItemInfo { index = 10, idBigImg = 500 };
            ItemRegistry.Register(info);

            // Find is expected to return the very object that was registered, not a copy.
            Assert.Same(info, ItemRegistry.Find(10));
            Assert.Equal(500, ItemRegistry.GetBigImageId(10));
        }

        [Fact]
        public void RegisteringSameIndexReplacesEarlierDefinition()
        {
            ItemRegistry.Register(new ItemInfo { index = 20, idBigImg = 1 });
            ItemRegistry.Register(new ItemInfo { index = 20, idBigImg = 2 });

            Assert.Equal(2, ItemRegistry.GetBigImageId(20));
        }

        [Fact]
        public void FindOfUnregisteredIndexGivesNull()
        {
            // No test in this class registers index 30.
            Assert.Null(ItemRegistry.Find(30));
        }
    }
}
