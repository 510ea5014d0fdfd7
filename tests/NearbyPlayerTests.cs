/*
 * Links NearbyPlayer entries to characters. GameScr and Char.myChar() are static, so every test
 * that touches them stays in this one class, which xunit runs one test at a time.
 */
using model;
using player;
using screen;
using Xunit;

namespace tests
{
    public class NearbyPlayerTests
    {
        /// <summary>
        /// A new character with id 200 is made for each test, since xunit builds the class anew for
        /// each test.
        /// </summary>
        private readonly Char other = new Char { charID = 200 };

        /// <summary>
        /// This resets the static state before every test: the local character gets id 100, both
        /// lists are emptied, and only other is on screen.
        /// </summary>
        public NearbyPlayerTests()
        {
            Char.myChar().charID = 100;
            GameScr.nearbyPlayers.removeAllElements();
            GameScr.charsOnScreen.removeAllElements();
            GameScr.charsOnScreen.addElement(other);
        }

        [Fact]
        public void ConstructorLinksOwnCharacterOrTheOneOnScreen()
        {
            // With true the entry links to myChar, and with false it is matched by id among the
            // characters on screen, so id 300 links to nothing.
            Assert.Same(Char.myChar(), new NearbyPlayer(100, 0, "me", true).Character);
            Assert.Same(other, new NearbyPlayer(200, 0, "other", false).Character);
            Assert.Null(new NearbyPlayer(300, 0, "away", false).Character);
        }

        [Fact]
        public void CrystalChoosesModelIdAndOutOfRangeGivesZero()
        {
            // Only the first argument differs between the two calls, and 3 gives 643 while 7,
            // outside the accepted range, gives 0.
            Assert.Equal(643, new NearbyPlayer(3, 1, "a", 1).ModelId);
            Assert.Equal(0, new NearbyPlayer(7, 1, "b", 1).ModelId);
        }

        [Fact]
        public void RefreshRelinksEveryEntryButTheLocalPlayers()
        {
            NearbyPlayer me = new NearbyPlayer(100, 0, "me", true);
            NearbyPlayer arriving = new NearbyPlayer(300, 0, "arriving", false);
            NearbyPlayer leaving = new NearbyPlayer(200, 0, "leaving", false);
            GameScr.nearbyPlayers.addElement(me);
            GameScr.nearbyPlayers.addElement(arriving);
            GameScr.nearbyPlayers.addElement(leaving);
            Char arrived = new Char { charID = 300 };
            // The entries were linked while only id 200 was on screen, so swapping it for id 300
            // makes the refresh change both links, while the local entry keeps myChar although id
            // 100 is off screen.
            GameScr.charsOnScreen.removeAllElements();
            GameScr.charsOnScreen.addElement(arrived);

            NearbyPlayer.RefreshCharacters();

            Assert.Same(Char.myChar(), me.Character);
            Assert.Same(arrived, arriving.Character);
            Assert.Null(leaving.Character);
        }

        [Fact]
        public void ClearCharacterClearsOnlyFirstMatchingEntry()
        {
            NearbyPlayer first = new NearbyPlayer(200, 0, "first", false);
            NearbyPlayer second = new NearbyPlayer(200, 0, "second", false);
            GameScr.nearbyPlayers.addElement(first);
            GameScr.nearbyPlayers.addElement(second);

            // Both entries link to other, and only the first in list order is expected to be
            // cleared.
            NearbyPlayer.ClearCharacter(200);

            Assert.Null(first.Character);
            Assert.Same(other, second.Character);
        }
    }
}
