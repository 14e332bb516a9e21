namespace T3MsgHandle
{
    /// <summary>
    /// Equipment suggestions. GameClient registers the group; the client sends none of its requests.
    /// </summary>
    public class MsgEquipSuggestion : MsgSuperFather
    {
        public override void RegisterMessageHandler()
        {
        }
    }
}
