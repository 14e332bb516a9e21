using System.Collections.Generic;

namespace FenteDex
{
    /// <summary>
    /// The rows of the seven-day task list (Activity7DaysPanel sets them before filling the list
    /// view) and the row last acted on, which the list selects and scrolls to when it is rebuilt.
    /// </summary>
    public class Activity7DaysTaskDataManager : Singleton<Activity7DaysTaskDataManager>
    {
        public List<Activity7DaysData> m_ListViewDataList = null;
        public int m_CurrentIndex = 0;

        /// <summary>
        /// The row's task; null outside the list.
        /// </summary>
        public Activity7DaysData GetData(int index)
        {
            if (m_ListViewDataList == null || index < 0 || index >= m_ListViewDataList.Count)
            {
                return null;
            }
            return m_ListViewDataList[index];
        }
    }
}
