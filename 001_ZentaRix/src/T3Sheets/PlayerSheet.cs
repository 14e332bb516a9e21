/*
 * Player sheet type that adds nothing to CharacterSheet beyond an empty constructor.
 */
using Common;
using G3UISP3DLib;
using T3Helper;
using T3Network;

namespace T3Sheets
{
    class PlayerSheet : CharacterSheet
    {
        public PlayerSheet()
        {
        }
    }
}
