using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace T3Network
{
	/// <summary>
	/// Headers of the named messages ("BRANCH:LEAF", e.g. "USER:REQUIRE_FEST"). The message tree comes
	/// from the msg XML (GameClient.InitMsg -> NetManager.InitGenericMsg): every element with a name
	/// attribute is a node, its named child elements are its children. A header is, level by level,
	/// the child's index in as many bits as that level's child count needs (at least 1).
	/// </summary>
	public class GenericXmlMsgHeaderManager : FenteDex.Singleton<GenericXmlMsgHeaderManager>
	{
		private class Node
		{
			public string Name;
			public int Index;
			public List<Node> Children = new List<Node>();
			public Dictionary<string, Node> ByName = new Dictionary<string, Node>();

			public int NbBits()
			{
				int bits = 1;
				while ((1 << bits) < Children.Count)
					bits++;
				return bits;
			}
		}

		private Node _Root;

		/// <summary>
		/// Replaces the tree; false (and no tree) when the XML does not parse.
		/// </summary>
		public bool Init(byte[] xml)
		{
			_Root = null;
			if (xml == null)
				return false;
			XmlDocument doc = new XmlDocument();
			try
			{
				using (MemoryStream ms = new MemoryStream(xml))
					doc.Load(ms);
			}
			catch (XmlException)
			{
				return false;
			}
			_Root = new Node();
			AddChildren(_Root, doc.DocumentElement);
			return true;
		}

		private static void AddChildren(Node node, XmlElement element)
		{
			foreach (XmlNode child in element.ChildNodes)
			{
				XmlElement e = child as XmlElement;
				if (e == null)
					continue;
				string name = e.GetAttribute("name");
				if (string.IsNullOrEmpty(name))
				{
					AddChildren(node, e);
					continue;
				}
				Node n = new Node();
				n.Name = name;
				n.Index = node.Children.Count;
				node.Children.Add(n);
				node.ByName[name] = n;
				AddChildren(n, e);
			}
		}

		private Node Find(string name)
		{
			if (_Root == null || string.IsNullOrEmpty(name))
				return null;
			Node node = _Root;
			foreach (string part in name.Split(':'))
			{
				if (!node.ByName.TryGetValue(part, out node))
					return null;
			}
			return node.Children.Count == 0 ? node : null;
		}

		public bool IsDefined(string name)
		{
			return Find(name) != null;
		}

		/// <summary>
		/// Writes the header of a message name; false, with nothing written, when the name is not a
		/// message of the tree.
		/// </summary>
		public bool PushNameToStream(string name, ref BitMemStream strm)
		{
			if (strm == null || Find(name) == null)
				return false;
			Node node = _Root;
			foreach (string part in name.Split(':'))
			{
				uint index = (uint)node.ByName[part].Index;
				strm.Serial(ref index, node.NbBits());
				node = node.ByName[part];
			}
			return true;
		}

		/// <summary>
		/// Reads a header; the message name, or null when the bits lead to no message.
		/// </summary>
		public string PopNameFromStream(ref BitMemStream strm)
		{
			if (_Root == null || strm == null)
				return null;
			Node node = _Root;
			string name = null;
			while (node.Children.Count > 0)
			{
				uint index = 0;
				strm.Serial(ref index, node.NbBits());
				if (index >= node.Children.Count)
					return null;
				node = node.Children[(int)index];
				name = name == null ? node.Name : name + ":" + node.Name;
			}
			return name;
		}
	}
}
