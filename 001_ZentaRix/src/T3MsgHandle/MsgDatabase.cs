namespace T3MsgHandle
{
    /// <summary>
    /// The server database's updates. GameClient registers the group; the client sends none of its requests.
    /// </summary>
    public class MsgDatabase : MsgSuperFather
    {
        public override void RegisterMessageHandler()
        {
        }
    }
}
