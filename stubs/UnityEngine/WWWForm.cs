// Stand-in for UnityEngine (Unity's engine API): form data for a WWW post. Written from the callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;

namespace UnityEngine
{
	public class WWWForm
	{
		readonly List<string> names = new List<string>();
		readonly List<byte[]> values = new List<byte[]>();
		readonly List<string> fileNames = new List<string>();
		bool multipart;
		readonly string boundary = "----UnityForm" + Guid.NewGuid().ToString("N");

		public void AddField(string fieldName, string value)
		{
			names.Add(fieldName);
			values.Add(Encoding.UTF8.GetBytes(value ?? ""));
			fileNames.Add(null);
		}

		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }

		public void AddBinaryData(string fieldName, byte[] contents)
		{
			names.Add(fieldName);
			values.Add(contents ?? new byte[0]);
			// Every binary field here gets a fieldName.dat file name and is sent as
			// application/octet-stream, while Unity names PNG contents fieldName.png with the
			// image/png type; a null array becomes empty here.
			fileNames.Add(fieldName + ".dat");
			multipart = true;
		}

		public Dictionary<string, string> headers
		{
			get
			{
				Dictionary<string, string> h = new Dictionary<string, string>();
				h["Content-Type"] = multipart ? "multipart/form-data; boundary=\"" + boundary + "\"" : "application/x-www-form-urlencoded";
				return h;
			}
		}

		public byte[] data
		{
			get
			{
				MemoryStream ms = new MemoryStream();
				if (!multipart)
				{
					for (int i = 0; i < names.Count; i++)
					{
						if (i > 0) ms.WriteByte((byte)'&');
						byte[] part = Encoding.ASCII.GetBytes(HttpUtility.UrlEncode(names[i], Encoding.UTF8) + "=" + HttpUtility.UrlEncode(values[i]));
						ms.Write(part, 0, part.Length);
					}
					return ms.ToArray();
				}
				for (int i = 0; i < names.Count; i++)
				{
					StringBuilder head = new StringBuilder();
					head.Append("--").Append(boundary).Append("\r\n");
					head.Append("Content-Disposition: form-data; name=\"").Append(names[i]).Append('"');
					if (fileNames[i] != null) head.Append("; filename=\"").Append(fileNames[i]).Append('"');
					head.Append("\r\n");
					head.Append(fileNames[i] != null ? "Content-Type: application/octet-stream\r\n" : "Content-Type: text/plain; charset=\"utf-8\"\r\n");
					head.Append("\r\n");
					byte[] h = Encoding.UTF8.GetBytes(head.ToString());
					ms.Write(h, 0, h.Length);
					ms.Write(values[i], 0, values[i].Length);
					ms.Write(new byte[] { 13, 10 }, 0, 2);
				}
				byte[] end = Encoding.ASCII.GetBytes("--" + boundary + "--\r\n");
				ms.Write(end, 0, end.Length);
				return ms.ToArray();
			}
		}
	}
}
