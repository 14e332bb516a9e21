/*
 * String constants whose text equals their own names, so callers pass a compile-checked identifier
 * rather than typing a key.
 */
namespace Common
{
    /// <summary>
    /// Keys of the client's own messages in the message-code table (MessageCodeMgr.ShowMessage).
    /// </summary>
    public static class MsgCode
    {
        public const string Err_ConnectGameServer = "Err_ConnectGameServer";
        public const string Err_HttpNoResponse = "Err_HttpNoResponse";
        public const string Err_HttpRequestTimeout = "Err_HttpRequestTimeout";
        public const string Err_LoginFailed = "Err_LoginFailed";
        public const string Err_NetworkClosed = "Err_NetworkClosed";
        /// <summary>
        /// The text, spelling included, is the key itself; edit it only together with its table
        /// entry.
        /// </summary>
        public const string Err_RegisterAccountFaild = "Err_RegisterAccountFaild";
        public const string Info_RegisterAccountSuccess = "Info_RegisterAccountSuccess";
    }
}
