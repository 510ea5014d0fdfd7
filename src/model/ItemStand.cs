/*
 * An item placed at X, Y with a level and an optional label.
 */
using mObject;

namespace model



{
    public sealed class ItemStand

    {
        public Item Item;

        public int X;

        public int Y;

        public int Level;

        public string Label = "";
    }
}
