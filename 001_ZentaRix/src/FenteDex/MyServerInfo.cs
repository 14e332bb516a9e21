namespace FenteDex
{
    /// <summary>
    /// One of the player's characters on a server, as the login server's "my servers" JSON and the
    /// saved list spell it: gateway, role sex, role level, role name and role id.
    /// </summary>
    public class MyServerInfo
    {
        public int gw;
        public int rg;
        public int rl;
        public string rn = string.Empty;
        public int ro;
    }
}
