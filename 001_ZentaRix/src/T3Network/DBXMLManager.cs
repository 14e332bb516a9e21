using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Xml;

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

		// Element counts of the description's arrays, keyed by the names on the path joined with '_'
		// (an element <branch name="BAG" count="60"> under one named INVENTORY is INVENTORY_BAG).
		private Dictionary<string, int> mCounts = new Dictionary<string, int>();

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
			ReadCounts(dbXml);
		}

		private void ReadCounts(byte[] dbXml)
		{
			List<string> path = new List<string>();
			using (XmlReader reader = XmlReader.Create(new MemoryStream(dbXml)))
			{
				while (reader.Read())
				{
					if (reader.NodeType == XmlNodeType.EndElement)
					{
						path.RemoveAt(path.Count - 1);
						continue;
					}
					if (reader.NodeType != XmlNodeType.Element)
						continue;
					string name = reader.GetAttribute("name");
					path.Add(name);
					int count;
					if (name != null && int.TryParse(reader.GetAttribute("count"), out count))
						mCounts[string.Join("_", path.FindAll(n => n != null)).ToUpperInvariant()] = count;
					if (reader.IsEmptyElement)
						path.RemoveAt(path.Count - 1);
				}
			}
		}

		/// <summary>
		/// The element count of the array at path, 0 when the description has none.
		/// </summary>
		public int GetCount(string path)
		{
			int count;
			return mCounts.TryGetValue(path, out count) ? count : 0;
		}

		public void Clear()
		{
			md5key[0] = 0;
			md5key[1] = 0;
			mCounts.Clear();
		}
	}
}
