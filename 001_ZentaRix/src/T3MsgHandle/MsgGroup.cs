namespace T3MsgHandle
{
    /// <summary>
    /// Guild groups. GameClient registers the group; the client sends none of its requests.
    /// </summary>
    public class MsgGroup : MsgSuperFather
    {
        public override void RegisterMessageHandler()
        {
        }
    }
}
