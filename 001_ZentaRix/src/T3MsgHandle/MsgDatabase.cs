using FenteDex;

namespace T3MsgHandle
{
    /// <summary>
    /// The server database's updates. GameClient registers the group: the player's values at the
    /// start (DB_INIT:PLR) and their changes (DB_UPD_PLR) go to UserData.
    /// </summary>
    public class MsgDatabase : MsgSuperFather
    {
        public override void RegisterMessageHandler()
        {
            AddMessageHandler("DB_INIT:PLR", UserData.ImpulseDatabaseInitPlayer);
            AddMessageHandler("DB_UPD_PLR", UserData.ImpulseDatabaseUpdatePlayer);
        }
    }
}
