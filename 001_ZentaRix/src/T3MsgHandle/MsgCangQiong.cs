namespace T3MsgHandle
{
    /// <summary>
    /// The CangQiong PK event. GameClient registers the group; the client sends none of its requests.
    /// </summary>
    public class MsgCangQiong : MsgSuperFather
    {
        public override void RegisterMessageHandler()
        {
        }
    }
}
