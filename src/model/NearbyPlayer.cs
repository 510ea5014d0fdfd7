/*
 * Describes a listed player by choosing a portrait model id from a crystal value between 0 and 6
 * and linking the entry to its on-screen character. The second constructor resolves that character
 * at once, using the local player's own character when the ids match and GameScr.get otherwise.
 * On-screen characters come and go, so RefreshCharacters re-resolves every entry held in
 * GameScr.nearbyPlayers, and ClearCharacter drops the link for one id.
 */
using player;
using screen;
using lib;



namespace model

{
    public sealed class NearbyPlayer
    {
        public int CharId;

        public int Level;

        public short ModelId;

        public string Name;

        public bool IsOnline;

        public Char Character;

        public int Tier;

        public NearbyPlayer(sbyte crystal, int level, string name, int cID)
        {
            // Crystal values outside 0 to 6 match no case and leave ModelId at its default of 0.
            switch (crystal)
            {
                case 0:
                    this.ModelId = 647;
                    break;
                case 1:
                    this.ModelId = 1182;
                    break;
                case 2:
                    this.ModelId = 1181;
                    break;
                case 3:
                    this.ModelId = 643;
                    break;
                case 4:
                    this.ModelId = 645;
                    break;
                case 5:
                    this.ModelId = 676;
                    break;
                case 6:
                    this.ModelId = 1119;
                    break;
            }
            this.Name = name;
            // In this constructor the level argument becomes Level and cID becomes Tier, while
            // CharId and Character stay unset.
            this.Level = level;
            this.Tier = cID;
        }



        public NearbyPlayer(int playerID, sbyte crystal, string name, bool isMe)
        {
            this.CharId = playerID;
            this.IsOnline = isMe;
            switch (crystal)
            {
                case 0:
                    this.ModelId = 647;
                    break;
                case 1:
                    this.ModelId = 1182;
                    break;
                case 2:
                    this.ModelId = 1181;
                    break;
                case 3:
                    this.ModelId = 643;
                    break;
                case 4:
                    this.ModelId = 645;
                    break;
                case 5:
                    this.ModelId = 676;
                    break;
                case 6:
                    this.ModelId = 1119;
                    break;
            }
            this.Name = name;
            // The local player is checked first, so its entry links to its own character rather
            // than to a GameScr lookup.
            if (playerID == Char.myChar().charID)
            {
                this.Character = Char.myChar();
                return;
            }
            this.Character = GameScr.get(playerID);
        }

        public static void RefreshCharacters()
        {
            for (int i = 0; i < GameScr.nearbyPlayers.Size(); i++)
            {
                NearbyPlayer obj = GameScr.nearbyPlayers.elementAt(i);
                // The local player's entry is skipped, so it keeps the link set by the
                // constructor.
                if (obj.CharId != Char.myChar().charID)
                {
                    obj.Character = GameScr.get(obj.CharId);
                }
            }
        }

        public static void ClearCharacter(int playerID)
        {
            for (int i = 0; i < GameScr.nearbyPlayers.Size(); i++)
            {
                NearbyPlayer obj = GameScr.nearbyPlayers.elementAt(i);
                // Only the first entry with a matching id is cleared, because the method returns
                // right after it.
                if (obj.CharId == playerID)
                {
                    obj.Character = null;
                    return;
                }
            }
        }
    }
}
