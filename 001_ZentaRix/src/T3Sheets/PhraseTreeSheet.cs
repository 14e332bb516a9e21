/*
 * Reads a phrase tree definition and flattens its elements into an array of index and phrase-ID
 * pairs. Serial fills the definition; BuildSheet then copies each element's Index and PhraseID, in
 * order, into _Elements, which GetElements returns without copying.
 */
using System;
using T3Helper;
using T3Network;

namespace T3Sheets
{
    public class PhraseTreeSheet:EntitySheet
    {
        public struct PhraseElement
        {
            public int index;
            public int ID;
        }
        private DfnPhraseTree m2PhraseTree = new DfnPhraseTree();
        /// <summary>
        /// Static, so it holds the element count of whichever PhraseTreeSheet built last and is
        /// shared by all instances.
        /// </summary>
        public static int TreeNodeCount = 0;
        private PhraseElement[] _Elements;

        public PhraseTreeSheet()
        {
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="memStream">字节流</param>
        /// <returns>序列化成功返回true,否则返回false</returns>
        public override Boolean Serial(ref MemStream memStream)
        {
            m2PhraseTree.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            // With no elements, _Elements keeps its previous value, null on a fresh sheet, and
            // TreeNodeCount is left unchanged.
            if (m2PhraseTree.PhraseTreeEles != null)
            {
                TreeNodeCount = m2PhraseTree.PhraseTreeEles.Length;
                _Elements = new PhraseElement[TreeNodeCount];
                for (Int32 i = 0; i < TreeNodeCount; i++)
                {
                    _Elements[i].index = m2PhraseTree.PhraseTreeEles[i].Index;
                    _Elements[i].ID = m2PhraseTree.PhraseTreeEles[i].PhraseID;
                }
            }

            return true;
        }

        public PhraseElement[] GetElements()
        {
            return _Elements;
        }

    }
}
