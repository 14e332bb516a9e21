// Stand-in for the game's login server (a sign-in service): an HTTP server on this machine that
// answers the URLs LoginManager and GameTransporter build (login, register, random name, create,
// delete and cancel-delete role, join shard) in the text the client parses. It takes any account
// with a non-empty password, keeps the accounts and roles made while it runs (in memory; each
// account's roles are numbered from 1, so its first character is the player the game server's rules
// name 1), and its join-shard answer names the game server given to Start. It logs each request it gets as
// "login server got: NAME query".
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Web;
using System.Net;

public static class LoginServer
{
	// The client's own codes (LoginManager.CheckNeedReturnException): a taken name, a failed
	// delete; and a refused sign-in.
	const int Ok = 1;
	const int NameRepeated = 12021;
	const int DeleteAuthFailed = 12024;
	const int LoginRefused = 12010;
	const int DeleteWait = 86400;

	class Role
	{
		public uint RoleId;
		public string Name;
		public ulong VpA, VpB, VpC;
		// a deleted role waits out DeleteWait seconds (TLoginState.Deleting) and can be taken back
		public bool Deleting;
	}

	class Account
	{
		public ulong UserId;
		public string Name;
		public string Token;
		public List<Role> Roles = new List<Role>();
	}

	static HttpListener s_listener;
	static string s_gameServer;
	static readonly object s_lock = new object();
	static readonly Dictionary<string, Account> s_accounts = new Dictionary<string, Account>();
	static ulong s_nextUserId = 10001;
	static int s_nextName = 1;

	// Each request got, in order ("NAME query"), for the tests.
	public static readonly List<string> Requests = new List<string>();

	// prefix: e.g. "http://127.0.0.1:8081/"; gameServer: "127.0.0.1:8082", named by the join-shard answer.
	public static void Start(string prefix, string gameServer)
	{
		if (s_listener != null) return;
		s_gameServer = gameServer;
		s_listener = new HttpListener();
		s_listener.Prefixes.Add(prefix);
		s_listener.Start();
		HttpListener listener = s_listener;
		Task.Run(async () =>
		{
			while (listener.IsListening)
			{
				HttpListenerContext ctx;
				try { ctx = await listener.GetContextAsync(); }
				catch (Exception) { return; }
				string body = Answer(ctx.Request.Url);
				byte[] bytes = Encoding.UTF8.GetBytes(body ?? string.Empty);
				ctx.Response.StatusCode = body != null ? 200 : 404;
				ctx.Response.ContentType = "text/plain; charset=utf-8";
				ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
				ctx.Response.Close();
			}
		});
	}

	public static void Stop()
	{
		if (s_listener == null) return;
		s_listener.Close();
		s_listener = null;
		lock (s_lock)
		{
			s_accounts.Clear();
			Requests.Clear();
		}
	}

	static string Answer(Uri url)
	{
		string name = url.AbsolutePath.Substring(url.AbsolutePath.LastIndexOf('/') + 1).Replace(".php", string.Empty);
		NameValueCollection q = HttpUtility.ParseQueryString(url.Query);
		lock (s_lock)
		{
			Requests.Add(name + " " + url.Query.TrimStart('?'));
			Console.WriteLine("login server got: " + name + " " + url.Query.TrimStart('?'));
			switch (name)
			{
				case "login": return Login(q["user"] ?? string.Empty, q["pwd"] ?? string.Empty);
				case "register": return Register(q["account"] ?? string.Empty, q["passwd"] ?? string.Empty);
				case "quick_register": return QuickRegister();
				case "my_server": return MyServer(q["userId"]);
				case "random_name": return RandomName(q["sex"], q["count"]);
				case "create_role": return CreateRole(q);
				case "delete_role": return DeleteRole(q);
				case "join_shard": return JoinShard(q);
			}
		}
		return null;
	}

	// The client sends the password as md5(lower(account) + " " + password).
	static string PasswordHash(string account, string password)
	{
		byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(account.ToLower() + " " + password));
		return Convert.ToHexString(hash).ToLower();
	}

	static Account GetAccount(string user)
	{
		Account account;
		if (!s_accounts.TryGetValue(user, out account))
		{
			account = new Account { UserId = s_nextUserId++, Name = user };
			account.Token = "token" + account.UserId;
			s_accounts[user] = account;
		}
		return account;
	}

	static Account ByToken(string token)
	{
		foreach (Account a in s_accounts.Values)
			if (a.Token == token) return a;
		return null;
	}

	static string Login(string user, string pwd)
	{
		if (user.Length == 0 || pwd.Length == 0 || pwd == PasswordHash(user, string.Empty))
			return Json(new Dictionary<string, object> { { "ret_code", LoginRefused } });
		Account account = GetAccount(user);
		return Json(new Dictionary<string, object>
		{
			{ "ret_code", Ok }, { "ctl_code", 4 /* CTL_WEBEnter */ }, { "user_id", account.UserId },
			{ "token", account.Token }, { "best_camp", 0 }, { "char_summary", Summaries(account) },
			{ "events", new string[0] },
		});
	}

	static string Register(string user, string pwd)
	{
		if (user.Length == 0 || pwd.Length == 0 || s_accounts.ContainsKey(user))
			return "0";
		GetAccount(user);
		return "1";
	}

	static string QuickRegister()
	{
		Account account = GetAccount("guest" + s_nextUserId);
		return Json(new Dictionary<string, object> { { "IsSuccess", 1 }, { "UserName", account.Name }, { "Password", "guest" } });
	}

	static string MyServer(string userId)
	{
		List<object> list = new List<object>();
		foreach (Account a in s_accounts.Values)
		{
			if (a.UserId.ToString() != userId) continue;
			foreach (Role r in a.Roles)
				list.Add(new Dictionary<string, object> { { "gw", 1 }, { "rg", (int)((r.VpC >> 8) & 0xFF) }, { "rl", 1 }, { "rn", r.Name }, { "ro", r.RoleId } });
		}
		return Json(new Dictionary<string, object> { { "RoleInfo", Json(list) } });
	}

	static string RandomName(string sex, string count)
	{
		int n;
		int.TryParse(count, out n);
		List<string> names = new List<string>();
		for (int i = 0; i < Math.Max(n, 1); i++)
			names.Add("Hero" + s_nextName++);
		uint s;
		uint.TryParse(sex, out s);
		return Json(new Dictionary<string, object> { { "ret_code", Ok }, { "sex", s }, { "name_list", names } });
	}

	static string CreateRole(NameValueCollection q)
	{
		Account account = ByToken(q["token"]);
		if (account == null) return "[error] no such session";
		string name = q["char_name"] ?? string.Empty;
		foreach (Account a in s_accounts.Values)
			foreach (Role r in a.Roles)
				if (r.Name == name) return Json(new Dictionary<string, object> { { "ret_code", NameRepeated } });
		Role role = new Role { RoleId = (uint)account.Roles.Count + 1, Name = name };
		ulong.TryParse(q["vpa"], out role.VpA);
		ulong.TryParse(q["vpb"], out role.VpB);
		ulong.TryParse(q["vpc"], out role.VpC);
		account.Roles.Add(role);
		return RoleAnswer(account, role.RoleId);
	}

	// A deleted role is kept, marked deleting; undo=1 takes the delete back (cancel delete).
	static string DeleteRole(NameValueCollection q)
	{
		Account account = ByToken(q["token"]);
		if (account == null) return "[error] no such session";
		Role role = account.Roles.Find(r => r.RoleId.ToString() == q["roleid"]);
		if (role == null) return Json(new Dictionary<string, object> { { "ret_code", DeleteAuthFailed } });
		role.Deleting = q["undo"] != "1";
		return RoleAnswer(account, 0);
	}

	static string JoinShard(NameValueCollection q)
	{
		Account account = ByToken(q["token"]);
		if (account == null) return "[error] no such session";
		Role role = account.Roles.Find(r => r.RoleId.ToString() == q["roleid"]);
		if (role == null) return Json(new Dictionary<string, object> { { "ret_code", DeleteAuthFailed } });
		return Json(new Dictionary<string, object> { { "ret_code", Ok }, { "ch_role_id", role.RoleId }, { "fs_addr", s_gameServer } });
	}

	static string RoleAnswer(Account account, uint newRoleId)
	{
		return Json(new Dictionary<string, object> { { "ret_code", Ok }, { "new_role_id", newRoleId }, { "char_summary", Summaries(account) } });
	}

	static List<object> Summaries(Account account)
	{
		List<object> list = new List<object>();
		for (int i = 0; i < account.Roles.Count; i++)
		{
			Role r = account.Roles[i];
			list.Add(new Dictionary<string, object>
			{
				{ "char_Slot", i }, { "char_id", r.RoleId }, { "role_id", r.RoleId }, { "name", r.Name }, { "level", 1 },
				{ "visual_prop_a", r.VpA }, { "visual_prop_b", r.VpB }, { "visual_prop_c", r.VpC },
				{ "state", r.Deleting ? 1 : 0 }, { "delete_time", r.Deleting ? DeleteWait : 0 },
			});
		}
		return list;
	}

	static string Json(object value)
	{
		return JsonSerializer.Serialize(value);
	}
}
