namespace T3MsgHandle
{
    /// <summary>
    /// Protocol versions of impulse (server-to-client) messages. Handlers read fields added in a
    /// later version only when the game server's version (gs.ver) has reached it.
    /// </summary>
    public static class Impulse
    {
        public class ServerVersion
        {
            /// <summary>
            /// Version the connected game server writes; this client and its server speak the
            /// current one, s2g_Ver.
            /// </summary>
            public int ver = s2g_Ver;
        }

        /// <summary>
        /// Version from which ImpulseTeamPVEOK carries the cancel flag after the sheet id.
        /// </summary>
        public const int s2g_Ver = 1;

        public static readonly ServerVersion gs = new ServerVersion();
    }
}
