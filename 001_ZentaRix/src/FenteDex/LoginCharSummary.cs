namespace FenteDex
{
    /// <summary>
    /// A character of the account as the login server's JSON lists it (GameClient turns each into a
    /// CharSummary). visual_prop_a/b/c are the packed visual properties.
    /// </summary>
    public class LoginCharSummary
    {
        static LoginCharSummary()
        {
            LoginJson.RegisterImporters();
        }

        public int char_Slot;
        public ulong char_id;
        public uint role_id;
        public int delete_time;
        public int edit_session;
        public int in_ring_session;
        public uint level;
        public uint location;
        public int state;
        public uint newbieland;
        public string name = string.Empty;
        public uint people;
        public int pos_x;
        public int pos_y;
        public uint sheet_id;
        public uint title;
        public ulong visual_prop_a;
        public ulong visual_prop_b;
        public ulong visual_prop_c;
        public int create_time;
    }
}
