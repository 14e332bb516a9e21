namespace T3Network
{
	/// <summary>
	/// The session token the login server hands out; every later login-server request and the game
	/// server's entry carry it. UserID is the account the token belongs to (0 when not known).
	/// </summary>
	public class LoginCookie
	{
		public string TokenString;
		public ulong UserID;

		public LoginCookie(string token)
		{
			TokenString = token ?? string.Empty;
		}
	}
}
