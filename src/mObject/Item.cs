/*
 * The item that an ItemStand holds.
 */
namespace mObject
{
    public class Item
    {
    }
}
