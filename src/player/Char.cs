/*
 * A character: charID is its id, and myChar returns the local player's own character, made on the
 * first call.
 */
namespace player
{
    public class Char
    {
        private static Char me;

        public int charID;

        public static Char myChar()
        {
            if (me == null)
            {
                me = new Char();
            }
            return me;
        }
    }
}
