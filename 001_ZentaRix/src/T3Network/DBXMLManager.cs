using System;
using System.Security.Cryptography;

namespace T3Network
{
	/// <summary>
	/// The database description the client was built with. md5key is the MD5 of that description as
	/// two little-endian UInt64 halves; the login request sends it so the server can tell a stale
	/// client. Both halves are 0 until a description is loaded.
	/// </summary>
	public class DBXMLManager : FenteDex.Singleton<DBXMLManager>
	{
		public ulong[] md5key = new ulong[2];

		/// <summary>
		/// Takes the database description (the bytes of the package's database file).
		/// </summary>
		public void Load(byte[] dbXml)
		{
			Clear();
			if (dbXml == null)
				return;
			byte[] hash = MD5.HashData(dbXml);
			md5key[0] = BitConverter.ToUInt64(hash, 0);
			md5key[1] = BitConverter.ToUInt64(hash, 8);
		}

		public void Clear()
		{
			md5key[0] = 0;
			md5key[1] = 0;
		}
	}
}
