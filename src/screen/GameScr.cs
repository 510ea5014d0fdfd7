/*
 * The game screen's shared lists: nearbyPlayers holds the NearbyPlayer entries, and charsOnScreen
 * the characters now on screen, which callers fill and get looks up by id.
 */
using lib;
using model;
using player;

namespace screen
{
    public class GameScr
    {
        public static SynchronizedVector<NearbyPlayer> nearbyPlayers = new SynchronizedVector<NearbyPlayer>();

        public static SynchronizedVector<Char> charsOnScreen = new SynchronizedVector<Char>();

        /// <summary>
        /// The character on screen whose charID is charId, or null when none is.
        /// </summary>
        public static Char get(int charId)
        {
            for (int i = 0; i < charsOnScreen.Size(); i++)
            {
                Char c = charsOnScreen.elementAt(i);
                if (c.charID == charId)
                {
                    return c;
                }
            }
            return null;
        }
    }
}
