/*
 * An item definition: index is its key in ItemRegistry's table and idBigImg its big image id.
 */
namespace model
{
    public sealed class ItemInfo
    {
        public short index;

        public short idBigImg;
    }
}
