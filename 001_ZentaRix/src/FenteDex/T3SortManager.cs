/*
 * Turns an XML sort sheet into per-role lookup tables that rank names by position. XmlSerializer
 * reads sort_group elements, each holding named children whose value attribute is a '|'-separated
 * list. The manager registers its load and clear callbacks with the config loader, and loadConf
 * later folds each of six role groups into a map from child name, to value, to packed index. A
 * sheet name is cut into a two-character head and a following one- or two-character segment, and
 * computeWeight looks the head up as a child and the segment as one of that child's values. The
 * result is that packed index, uint.MaxValue when the pair is not listed, or 0 when the role has
 * no table or the name yields fewer than two segments.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;
namespace FenteDex
{
    /// <summary>
    /// Root element of the sheet; XmlSerializer fills the group list from the sort_group children,
    /// and the manager keeps only that list after loading.
    /// </summary>
    [XmlRoot("sheet_t3_sort_config")]
    public class CSheetT3SortCfg
    {
        [XmlElement(ElementName = "sort_group")]
        public List<CSheetT3SortGroupCfg> m_CSheetT3SortGroupCfgList;
        public CSheetT3SortCfg()
        {

        }
    }

    /// <summary>
    /// One sort_group, matched by its name attribute against the manager's role keys; the position
    /// of each child in its list becomes the high part of every packed weight built from it.
    /// </summary>
    public class CSheetT3SortGroupCfg
    {
        [XmlAttribute("name")]
        public string m_Name = string.Empty;

        [XmlElement(ElementName="sort_group_child")]
        public List<CSheetT3SortGroupChildCfg> m_CSheetT3SortGroupChildCfgList;
        public CSheetT3SortGroupCfg()
        {

        }

        /// <summary>
        /// Linear scan that returns the first child whose name equals the argument exactly; null
        /// entries are skipped, and a null list or no match yields null.
        /// </summary>
        public CSheetT3SortGroupChildCfg GetSortGroupChildCfgByName(string name)
        {
            if (m_CSheetT3SortGroupChildCfgList == null)
                return null;
            CSheetT3SortGroupChildCfg childCfg = null;
            for(int i = 0, max = m_CSheetT3SortGroupChildCfgList.Count; i < max; ++i)
            {
                childCfg = m_CSheetT3SortGroupChildCfgList[i];
                if(childCfg != null && childCfg.m_Name == name)
                {
                    return childCfg;
                }
            }

            return null;
        }
    }

    /// <summary>
    /// One sort_group_child: name is compared with the first two characters of a sheet name, value
    /// holds the ranked entries, and type names an ESplitListType member.
    /// </summary>
    public class CSheetT3SortGroupChildCfg
    {
        [XmlAttribute("name")]
        public string m_Name = string.Empty;

        [XmlAttribute("value")]
        public string m_Value = string.Empty;

        [XmlAttribute("type")]
        public string m_Type = string.Empty;

        public CSheetT3SortGroupChildCfg()
        {

        }

        /// <summary>
        /// Splits value on '|' and keeps the order, so "A|B|C" gives [A, B, C] and each piece's
        /// index becomes its rank; a null value gives an empty list rather than null.
        /// </summary>
        public List<string> GetValues()
        {
            List<string> ret = null;

            if (m_Value != null)
            {
                string[] strs = m_Value.Split(new char[] { '|' });
                ret = new List<string>(strs);
            }

            if (ret == null)
            {
                ret = new List<string>();
            }

            return ret;
        }
    }

    public class SheetT3SortManager : Singleton<SheetT3SortManager>
    {
        public enum ESplitListType
        {
            ESplit_2_2 = 0,
            ESplit_2_1,
        }

        /// <summary>
        /// Group names indexed by role: position ii pairs with ERole value ii + 1, so the first
        /// entry belongs to role 1 and roles outside 1..6 have no group.
        /// </summary>
        string[] mRoleKeys = new string[] { "TianMen", "BaiCao", "MiaoYin", "LingYun", "DianCang", "QiXia" };

        private List<CSheetT3SortGroupCfg> m_CSheetT3SortGroupCfgList;

        /// <summary>
        /// Per role: child name, then value, then packed weight; built by loadConf and read through
        /// GetXYYMapByRole.
        /// </summary>
        private Dictionary<Common.ERole, Dictionary<string, Dictionary<string, uint>>> RoleXYYMap;
        /// <summary>
        /// Set at the end of the first loadConf run; once true, later calls return at once and do
        /// not read the group list again.
        /// </summary>
        bool isLoadedConf;

        public SheetT3SortManager()
        {

        }

        /// <summary>
        /// Registers the loader and clearer callbacks under eCSheetT3SortConfig with the config
        /// name; nothing is parsed until the loader invokes LoadSheetT3SortConfig.
        /// </summary>
        public void Init()
        {
            Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(Common.EConfigID.eCSheetT3SortConfig,
                                                               "sheet_t3_sort_config",
                                                               LoadSheetT3SortConfig,
                                                               ClearConfigData);
        }
        /// <summary>
        /// Replaces the group list with the one parsed from the XML; empty or null input returns
        /// early and keeps the current list.
        /// </summary>
        void LoadSheetT3SortConfig(string xmlText)
        {
            if (string.IsNullOrEmpty(xmlText))
            {
                return;
            }

            try
            {
                // The old list is cleared and dropped before parsing, so if deserialization
                // throws, the warning is logged and the group list is left null.
                if (m_CSheetT3SortGroupCfgList != null)
                {
                    m_CSheetT3SortGroupCfgList.Clear();
                    m_CSheetT3SortGroupCfgList = null;
                }
                CSheetT3SortCfg deserializeConf = Assets.Scripts.Logic.Utility.GenericXmlSerializer.ReadFromXmlString<CSheetT3SortCfg>(xmlText);
                if (deserializeConf != null)
                {
                    m_CSheetT3SortGroupCfgList = deserializeConf.m_CSheetT3SortGroupCfgList;
                }
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogWarning("LoadSheetT3SortConfig error : " + e.ToString());
            }
        }

        /// <summary>
        /// Called by the config loader to release the groups; RoleXYYMap and isLoadedConf are left
        /// as they are.
        /// </summary>
        void ClearConfigData()
        {
            if (m_CSheetT3SortGroupCfgList != null)
            {
                m_CSheetT3SortGroupCfgList.Clear();
                m_CSheetT3SortGroupCfgList = null;
            }
        }

        /// <summary>
        /// Same first-match linear search as the child lookup, over groups by name; returns null
        /// before any config has been loaded.
        /// </summary>
        private CSheetT3SortGroupCfg GetSortGroupCfgByName(string name)
        {
            if (m_CSheetT3SortGroupCfgList == null)
                return null;
            CSheetT3SortGroupCfg siblingCfg = null;
            for (int i = 0, max = m_CSheetT3SortGroupCfgList.Count; i < max; ++i)
            {
                siblingCfg = m_CSheetT3SortGroupCfgList[i];
                if (siblingCfg != null && siblingCfg.m_Name == name)
                {
                    return siblingCfg;
                }
            }

            return null;
        }



        /// <summary>
        /// Builds RoleXYYMap from the loaded groups, so it must run after LoadSheetT3SortConfig has
        /// filled the list; a role whose group is missing gets no entry, and the method returns
        /// true on both paths.
        /// </summary>
        private bool loadConf()
        {
            if (isLoadedConf)
                return true;

            RoleXYYMap = new Dictionary<Common.ERole, Dictionary<string, Dictionary<string, uint>>>();

            string roleKeyName = string.Empty;
            for (int ii = 0, max = mRoleKeys.Length; ii < max; ++ii)
            {
                roleKeyName = mRoleKeys[ii];
                CSheetT3SortGroupCfg groupCfg = GetSortGroupCfgByName(roleKeyName);
                if (groupCfg == null)
                    continue;

                List<CSheetT3SortGroupChildCfg> childCfgList = groupCfg.m_CSheetT3SortGroupChildCfgList;

                Dictionary<string, Dictionary<string, uint>> XYYMap = new Dictionary<string, Dictionary<string, uint>>();
                CSheetT3SortGroupChildCfg childCfg = null;
                for (int i = 0, cnt = childCfgList.Count; i < cnt; ++i)
                {
                    childCfg = childCfgList[i];
                    if (childCfg != null)
                    {
                        List<string> vals = childCfg.GetValues();
                        var idxMap = new Dictionary<string, uint>();
                        for (int j = 0, vcnt = vals.Count; j < vcnt; ++j)
                        {
                            if (idxMap.ContainsKey(vals[j]))
                            {
                                continue;
                            }
                            // Packs child position i into the upper bits and value position j into
                            // the low eight: child 2, value 3 gives (2 << 8) + 3 = 515. Every
                            // value of an earlier child therefore weighs less than any value of a
                            // later child, as long as each child lists fewer than 256 values. A
                            // value repeated within one child keeps its first position.
                            idxMap.Add(vals[j], (uint)((i << 8) + j));
                        }
                        // When two children share a name, only the first child's map is kept; the
                        // later one is logged and skipped, though its position i still counts for
                        // the children after it.
                        if (XYYMap.ContainsKey(childCfg.m_Name))
                        {
                            Common.DebugLog.LogWarning("childCfg.m_Name has exist!");
                            continue;
                        }
                        XYYMap.Add(childCfg.m_Name, idxMap);
                    }
                }
                //XYYMap遍历完成
                if (RoleXYYMap.ContainsKey((Common.ERole)(ii + 1)))
                    continue;
                // Role numbers start at 1, so group ii is stored under ERole ii + 1, matching the
                // index arithmetic in GetESplitListType.
                RoleXYYMap.Add((Common.ERole)(ii + 1), XYYMap);


            }

            //角色遍历完成
            isLoadedConf = true;
            return true;
        }


        /// <summary>
        /// Returns null when the map has not been built yet or the role has no group, which
        /// computeWeight turns into weight 0.
        /// </summary>
        private Dictionary<string, Dictionary<string, uint>> GetXYYMapByRole(Common.ERole role)
        {
            Dictionary<string, Dictionary<string, uint>> ret = null;
            if (RoleXYYMap != null && RoleXYYMap.TryGetValue(role, out ret))
            {
                return ret;
            }

            return null;
        }

        /// <summary>
        /// Cuts the sheet name into consecutive segments of the lengths the type lists, dropping
        /// any segment that would run past the end: "AB12" with ESplit_2_2 gives [AB, 12], with
        /// ESplit_2_1 gives [AB, 1], and "ABC" with ESplit_2_2 gives only [AB].
        /// </summary>
        private List<string> GetSplitListStrs(string sheetName, ESplitListType type)
        {
            List<int> conf = new List<int>();
            if (type == ESplitListType.ESplit_2_2)
            {
                conf.Add(2);
                conf.Add(2);
            }
            else if (type == ESplitListType.ESplit_2_1)
            {
                conf.Add(2);
                conf.Add(1);
            }

            var ret = new List<string>();

            int START = 0;
            int pos = 0;
            foreach (var each in conf)
            {
                pos = START;
                START = START + each;
                // START only grows, so once one segment runs past the end every later one does
                // too.
                if (sheetName.Length < START)
                {
                    continue;
                }

                ret.Add(sheetName.Substring(pos, START - pos));

            }

            return ret;
        }

        /// <summary>
        /// Picks the split from the type attribute of the role group's child whose name equals the
        /// sheet name's first two characters, reading the groups directly rather than RoleXYYMap.
        /// ESplit_2_2 is returned for names shorter than two characters, roles outside 1..6, a
        /// missing group or no matching child.
        /// </summary>
        private ESplitListType GetESplitListType(string sheetName, Common.ERole role)
        {
            ESplitListType ret = ESplitListType.ESplit_2_2;
            if (sheetName.Length < 2)
            {
                return ret;
            }
            if (mRoleKeys.Length < (int)role || (int)role < 1)
            {
                return ret;
            }

            string roleKeyName = mRoleKeys[(int)role - 1];
            CSheetT3SortGroupCfg groupCfg = GetSortGroupCfgByName(roleKeyName);
            if (groupCfg == null)
            {
                return ret;
            }

            string first2de = sheetName.Substring(0, 2);
            List<CSheetT3SortGroupChildCfg> childCfgList = groupCfg.m_CSheetT3SortGroupChildCfgList;
            foreach (var each in childCfgList)
            {
                if (each.m_Name == first2de)
                {
                    // Enum.Parse accepts a member name such as ESplit_2_1 or its number; a type
                    // value matching neither throws, and no handler in this method catches it.
                    ret = (ESplitListType)Enum.Parse(typeof(ESplitListType), each.m_Type);
                    break;
                }
            }

            return ret;
        }

        //取得各职业定义的值如果没有定义取UINT_MAX
        private bool CalcSheetWeight(string sheetName,
                                    ref Dictionary<Common.ERole, uint> rolesValue,
                                    ESplitListType type
                )
        {
            List<string> strs = GetSplitListStrs(sheetName, type);

            // Keys are copied first because assigning rolesValue[each] while enumerating
            // rolesValue.Keys would invalidate that enumerator.
            List<Common.ERole> roles = new List<Common.ERole>();
            foreach (var each in rolesValue.Keys)
            {
                roles.Add(each);
            }

            foreach (var each in roles)
            {
                Dictionary<string, Dictionary<string, uint>> XYYMap = GetXYYMapByRole(each);
                // Each role already present as a key is overwritten with its weight; no new keys
                // are added.
                rolesValue[each] = computeWeight(strs, ref XYYMap);
            }

            return true;
        }

        /// <summary>
        /// Looks up strs[0] as a child name and strs[1] as one of its values. With child "AB" at
        /// index 1 listing "12" first, the segments [AB, 12] give (1 &lt;&lt; 8) + 0 = 256. An
        /// unknown head or value leaves uint.MaxValue, while a missing role map or fewer than two
        /// segments returns 0 instead.
        /// </summary>
        private uint computeWeight(List<string> strs, ref Dictionary<string, Dictionary<string, uint>> XYYMap)
        {
            if (XYYMap == null)
                return 0;

            if (strs.Count < 2)
            {
                return 0;
            }

            uint ret = 0;

            uint XYXval = 0;
            XYXval = uint.MaxValue;
            
            foreach (var each in XYYMap)
            {
                if (each.Key == strs[0])
                {
                    foreach (var each2 in each.Value)
                    {
                        if (each2.Key == strs[1])
                        {
                            XYXval = each2.Value;
                            break;
                        }
                    }
                    break;
                }
            }

            ret = XYXval;

            return ret;
        }



    }


}
