namespace T3MsgHandle
{
    /// <summary>
    /// Anti-bot checks. GameClient registers the group; the client sends none of its requests.
    /// </summary>
    public class MsgAntibot : MsgSuperFather
    {
        public override void RegisterMessageHandler()
        {
        }
    }
}
