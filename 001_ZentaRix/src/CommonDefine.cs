/*
 * Defines question-round data holders plus a few enums. QuestMsgData keeps one session's static
 * settings and per-question lists; QuestSystem nests camp, scene, session and answer records.
 * Q_lst is sized (int)RoundType.Seventh + 1, which is 7, and its initializer gives exactly seven
 * empty lists. C# needs the two to agree, so a new RoundType member means one more list there.
 * Collections are created with their owner and start empty, except QuestSystem.infos.
 */
using System;
using System.Collections.Generic;
using T3Network;

public enum QuestStage
{
    QSTAGE_INIT,
    QSTAGE_RANK,
    QSTAGE_STDQ,
    QSTAGE_CALC,//每场Quest服务器处理3阶段：预览、提交、系统逻辑与记分。
    QSTAGE_STATE,
    /// <summary>
    /// QSTAGE_MAX is 5, the count of stages before it.
    /// </summary>
    QSTAGE_MAX
}
public enum AlmanacOption
{
    OpenFriendType = 1,
    OpenMonsterType = 2,
    OpenNpcType = 3,
    OpenPlayer = 4
}
/// <summary>
/// 游戏UI配置
/// </summary>
public enum GameUIConfig
{
		PanelPopUpEffect1 = 1004,   //面板效果1path ID
		PanelPopUpEffect2 = 1005,   //面板效果2path ID
        EntityHeaderView = 1006,    //Pet,Monster HP,Name等显示

        UIBG = 1054,
        UIBG1030 = 1081,            //    1030UIPanelBg Scene

        YXMJQuestion = 1116,        // 英雄闷聚泡点搜题按钮
        YXMJWindow = 1117,          //英雄闷聚置灰遮罩窗口
    }
public class QuestMsgData
{
    //1.收到第一题//
    //2.收到打断//
    //3.收到开始//
    //4.收到结算//
    public uint	 questId;
    public int	min_lvl;

    public string	min_pro;
    public int	max_lvl;

    public string	max_pro ;//""代表没有限制//
    public string	type  ;	   //	类型字符串
    public string	premission ;      //	连线权限
    //以上是static数据：
    public uint quest_num ;	   //	本场题数
    public uint question_time_allot ;  //	答题耗时
    //以下是动态数据： 

    public	List<string>[] Q_lst = new List<string>[(int)RoundType.Seventh + 1] { new List<string>(),new List<string>(),new List<string>(),
    new List<string>(),new List<string>(),new List<string>(),new List<string>(),};//Q_lst[i]表示第i题问题string，自动计算每题的ID，一定从1开始，要求连续，

    public List<List<int>> A_lst = new List<List<int>>(); //	A_lst[i]表示第i题答案List，是一个ID数组。
    public List<List<string>> RA_lst = new List<List<string>>();//	RA_lst[i]表示第i题答案List的文字String，是一个ID数组。

    public List<int> Right_Answer_ID_List = new List<int>();//记录每题服务端发回的正确答案
    public	uint	endTime ;	 //最后抢答0阶段的结束时间
    /// <summary>
    /// Starts as 1000 false entries, so any index 0 to 999 can be set directly without Add.
    /// </summary>
    public List<bool> A_result_lst2 = new List<bool>(new bool[1000]);  //	记录每题回答为正确or错误
}
public class QuestSystem
{
    public enum _Enum_CampType_
    {
        CampA = 1,
        CampB = 2,
        /// <summary>
        /// CampMax is 3, one past CampB, since the camps start at 1.
        /// </summary>
        CampMax
    };
    //一场铺垫
    public class QuestSenceInfo
    {
        /// <summary>
        /// These strings start as a single space rather than null.
        /// </summary>
        public string senceID = " ";
        public string summary1 = " ";
        public string summary2 = " ";
    }
    //一场答题
    public class QuestOneSession
    {
        public string bgImg = " ";
        public DateTime beginTime;
        public DateTime endTime;
        public int attDur ;
        public int defenseDur;
        public int doneNum ;
        public int everyAnswerDur;
        public int winNum;
        public int noSelect;
    }
    public class AnswerInfo
    {
        public string station = " ";  //决定使用什么信息覆盖图
        public string effect = " ";   //决定最终通过什么遮掩面具效果显示效果，一定和station关联
        public List<QuestSenceInfo> senceList = new List<QuestSenceInfo>();
        /// <summary>
        /// Keyed by string; Add with a key already present throws, while assigning through the
        /// indexer replaces the entry.
        /// </summary>
        public Dictionary<string, QuestOneSession> sessionDic = new Dictionary<string, QuestOneSession>();
    }


    /// <summary>
    /// Not initialized, so it stays null until a caller assigns a list.
    /// </summary>
    public List<AnswerInfo> infos;
}
