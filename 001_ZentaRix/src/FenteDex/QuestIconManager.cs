using System.Collections.Generic;
using Common;

namespace FenteDex
{
    /// <summary>
    /// Quest icon states of the current map's NPCs, by NPC alias. A map change drops them.
    /// </summary>
    public class QuestIconManager : Singleton<QuestIconManager>
    {
        private Dictionary<ushort, enQuestState> mIcons = new Dictionary<ushort, enQuestState>();

        public void clear()
        {
            mIcons.Clear();
        }
    }
}
