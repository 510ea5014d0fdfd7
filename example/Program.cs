/*
 * The library's example: saves and loads records through RecordStore, registers items and prints
 * their big image ids, and links NearbyPlayer entries to their characters.
 */
using System;
using lib;
using model;
using Char = player.Char;
using screen;

namespace example
{
    public class Program
    {
        public static void Main()
        {
            // Each record is saved under a name and then read back by the same name, and the
            // string and int savers each pair with their own loader.
            RecordStore.saveRMSString("greeting", "hello");
            RecordStore.saveRMSInt("level", 7);
            Console.WriteLine("string record: " + RecordStore.loadRMSString("greeting"));
            Console.WriteLine("int record: " + RecordStore.loadRMSInt("level"));

            ItemRegistry.Register(new ItemInfo { index = 1, idBigImg = 101 });
            ItemRegistry.Register(new ItemInfo { index = 2, idBigImg = 202 });
            Console.WriteLine("item 1 big image: " + ItemRegistry.GetBigImageId(1));
            Console.WriteLine("item 2 big image: " + ItemRegistry.GetBigImageId(2));

            // The ids are set and the character is put on screen before either NearbyPlayer is
            // built, because the constructor makes the link; if other were built first,
            // other.Character would be null and reading its charID would throw.
            Char.myChar().charID = 1000;
            GameScr.charsOnScreen.addElement(new Char { charID = 2000 });
            NearbyPlayer me = new NearbyPlayer(1000, 2, "me", true);
            NearbyPlayer other = new NearbyPlayer(2000, 5, "other", false);
            // This compares references, so true means the entry holds the very object that myChar
            // returns.
            Console.WriteLine("me links to the local player's character: " + (me.Character == Char.myChar()));
            Console.WriteLine("other links to the character on screen with id " + other.Character.charID);
        }
    }
}
