namespace T3StringManager
{
    /// <summary>
    /// The part of StringManagerClient that sends the string requests to the server.
    /// </summary>
    public partial class StringManagerClient
    {
        partial void RequestString(uint stringId)
        {
            T3MsgHandle.MsgString.GetStringC2S(stringId);
        }
    }
}
