using System;
using System.Collections.Generic;

namespace T3Network
{
	/// <summary>
	/// The client's copy of the server database: a tree of DBNodeEx addressed by index. Node 0 is the
	/// root; BuildClientDb gives it one branch per TDBBank (bank b is node b + 1, so the player bank is
	/// node 1) and the entities branch after them. Children are made on first use: a child index names
	/// the child's place under its parent, as the server's paths do.
	/// </summary>
	public class DBRoot : FenteDex.Singleton<DBRoot>
	{
		public const long InvalidNode = -1;

		// Whether the database path checks server ticks (GameSetting.UseTickCheck): a write then records
		// the write count in the node's mLastChangeGC.
		public static bool UseTickCheck;

		private List<DBNodeEx> mNodes = new List<DBNodeEx>();
		private List<List<long>> mChildren = new List<List<long>>();
		private long mEntitiesNode = InvalidNode;
		private uint mWrites;

		public void Init()
		{
			Clear();
		}

		/// <summary>
		/// Builds the root, the bank branches and the entities branch, unless they are built already.
		/// </summary>
		public void BuildClientDb()
		{
			if (mNodes.Count > 0)
				return;
			long root = NewNode(InvalidNode, 0, false);
			for (int bank = 0; bank < (int)TDBBank.NB_CDB_BANKS; bank++)
			{
				GetChild(root, bank, false);
			}
			mEntitiesNode = GetChild(root, (int)TDBBank.NB_CDB_BANKS, false);
		}

		/// <summary>
		/// Drops every node; BuildClientDb builds the tree again.
		/// </summary>
		public void Clear()
		{
			mNodes.Clear();
			mChildren.Clear();
			mEntitiesNode = InvalidNode;
			mWrites = 0;
		}

		/// <summary>
		/// Releases the tree when the game quits.
		/// </summary>
		public void Free()
		{
			Clear();
			mNodes.TrimExcess();
			mChildren.TrimExcess();
		}

		/// <summary>
		/// Zeroes every value under the node. With removeChildren its children are dropped as well
		/// (their indices stay unused).
		/// </summary>
		public void ClearBranch(long node, bool removeChildren)
		{
			if (!IsNode(node))
				return;
			foreach (long child in mChildren[(int)node])
			{
				ClearBranch(child, false);
			}
			DBNodeEx n = mNodes[(int)node];
			n.mOldProperty = n.mProperty;
			n.mProperty = 0;
			if (removeChildren)
			{
				mChildren[(int)node].Clear();
				n.mChildCount = 0;
				n.mFirstChildIndex = InvalidNode;
			}
			mNodes[(int)node] = n;
		}

		/// <summary>
		/// True for a node of the tree that is a branch (not a leaf).
		/// </summary>
		public static bool CheckBranchNode(long node)
		{
			DBRoot db = GetInstance();
			return db.IsNode(node) && db.mNodes[(int)node].mIsLeaf == 0;
		}

		/// <summary>
		/// The branch of the entity in dataset slot index; the tree is built first if needed.
		/// </summary>
		public long GetEntityNode(int index)
		{
			if (index < 0)
				return InvalidNode;
			BuildClientDb();
			return GetChild(mEntitiesNode, index, false);
		}

		/// <summary>
		/// The leaf at childIndex under the branch node; InvalidNode for a leaf or unknown node.
		/// </summary>
		public long GetChildLeaf(long node, long childIndex)
		{
			if (!CheckBranchNode(node) || childIndex < 0)
				return InvalidNode;
			return GetChild(node, (int)childIndex, true);
		}

		public void SetValue32(long leaf, int value)
		{
			SetValue64(leaf, value);
		}

		public void SetValue64(long leaf, long value)
		{
			if (!IsNode(leaf))
				return;
			DBNodeEx n = mNodes[(int)leaf];
			n.mOldProperty = n.mProperty;
			n.mProperty = value;
			if (UseTickCheck)
				n.mLastChangeGC = ++mWrites;
			mNodes[(int)leaf] = n;
		}

		public long GetValue64(long node)
		{
			return IsNode(node) ? mNodes[(int)node].mProperty : 0;
		}

		/// <summary>
		/// The value of the child at childIndex; 0 when the node has no such child.
		/// </summary>
		public long GetValue64ByChildIndex(long node, int childIndex)
		{
			if (!IsNode(node) || childIndex < 0)
				return 0;
			foreach (long child in mChildren[(int)node])
			{
				if (mNodes[(int)child].mName == childIndex)
					return mNodes[(int)child].mProperty;
			}
			return 0;
		}

		private bool IsNode(long node)
		{
			return node >= 0 && node < mNodes.Count;
		}

		private long GetChild(long parent, int childIndex, bool leaf)
		{
			if (!IsNode(parent))
				return InvalidNode;
			foreach (long child in mChildren[(int)parent])
			{
				if (mNodes[(int)child].mName == childIndex)
					return child;
			}
			long created = NewNode(parent, childIndex, leaf);
			DBNodeEx p = mNodes[(int)parent];
			if (p.mChildCount == 0)
				p.mFirstChildIndex = created;
			p.mChildCount++;
			mNodes[(int)parent] = p;
			mChildren[(int)parent].Add(created);
			return created;
		}

		private long NewNode(long parent, int name, bool leaf)
		{
			DBNodeEx n = new DBNodeEx();
			n.mParentIndex = parent;
			n.mFirstChildIndex = InvalidNode;
			n.mName = (short)name;
			n.mIsLeaf = (byte)(leaf ? 1 : 0);
			mNodes.Add(n);
			mChildren.Add(new List<long>());
			return mNodes.Count - 1;
		}
	}
}
