/*
 * Keeps one shared table of item definitions keyed by their index: Register fills it, Find reads
 * it, and GetBigImageId uses Find to return an item's big image id.
 */
using lib;


namespace model
{
    public sealed class ItemRegistry
    {
        public static SynchronizedHashtable<short, ItemInfo> items = new SynchronizedHashtable<short, ItemInfo>();

        public static void  Register(ItemInfo itemInfo)
        {
            items.Put(itemInfo.index, itemInfo);

        }

        public static ItemInfo Find(short idIcon)
        {

            return items.Get(idIcon);
        }

        public static short GetBigImageId(short idIcon)
        {
            return ItemRegistry.Find(idIcon).idBigImg;
        }
    }
}
