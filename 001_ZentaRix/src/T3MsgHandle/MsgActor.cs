namespace T3MsgHandle
{
    /// <summary>
    /// Actors (characters in the world). GameClient registers the group; the client sends none of its requests.
    /// </summary>
    public class MsgActor : MsgSuperFather
    {
        public override void RegisterMessageHandler()
        {
        }
    }
}
