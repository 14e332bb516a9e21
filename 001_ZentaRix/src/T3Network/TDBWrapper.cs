using System;
using System.Runtime.InteropServices;

namespace T3Network
{
    public enum TargetType
    {
        None,
        Lootable,
        Harvestable,
        Lootable_harvestable
    }
    

    /// <summary>
    /// Sequential with Pack = 8 fixes marshaled offsets by field order. Five longs take 40 bytes,
    /// the int and UInt32 reach 48, three shorts reach 54 and two bytes reach 56, a multiple of 8,
    /// so there is no trailing padding. Reordering or retyping a field changes this layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct DBNodeEx
    {
        public long mVerity;
        public long mParentIndex;
        public long mFirstChildIndex;
        public long mProperty;
        public long mOldProperty;
        public int mLeavesCount;
        public UInt32 mLastChangeGC;
        public short mName;
        public short mChildCount;
        public Int16 mType;
        public byte mIsLeaf;
        public byte mAtomic;
    }

    public struct TPositionInfo
    {
        public Int32 PredictedInterval;
        public bool IsInterior;
    };

    public delegate void MsgHeaderDelegate(ref BitMemStream strm);

    #region SWIG Start

    public enum TDBBank			// Used bank of data into the session
    {
        CDBPlayer = 0,
        CDBGuild,
        CDBOutpost,
        /// <summary>
        /// NB_CDB_BANKS is 3, the number of banks, and INVALID_CDB_BANK follows it at 4.
        /// </summary>
        NB_CDB_BANKS,
        INVALID_CDB_BANK
    };

    #region 状态机
    /// <summary>
    /// 连接状态
    /// </summary>
    public enum NetState
    {
        /// <summary>
        /// Apart from NS_Null, each value is a distinct bit (1, 2, 4 up to 256, then 1024, skipping
        /// 512), so states can be combined with |. Without [Flags], ToString on a combination
        /// prints a number; for example, 4 | 256 gives 260.
        /// </summary>
        NS_Null = 0,
        State_Initialized = 1,
        State_Connected = 2,				    // Tech Doc state = connected
        State_ConnectFailed = 1 << 2,		            // Tech Doc state = connect failed
        State_DisconTimeout = 1 << 3,		            // Tech Doc state = server closed the connection
        State_DisconRecvErr1 = 1 << 4,		            // Tech Doc state = recv() error, other
        State_DisconRecvErr2 = 1 << 5,		            // Tech Doc state = recv() error, connection reset
        State_DisconSendErr1 = 1 << 6,		            // Tech Doc state = send() error, other
        State_DisconSendErr2 = 1 << 7,		            // Tech Doc state = send() error, connection reset
        State_ClientClose = 1 << 8,		            // Tech Doc state = client closed connection
        State_Disonnected = 1 << 10
    };

    #endregion 状态机

    #endregion SWIG End
}

#region Sheet 相关
namespace T3Sheets
{
    //0代表头发 1代表脸
    /// <summary>
    /// 体型
    /// </summary>
    public enum Body
    {
        Hair,
        Face
    };
    /// <summary>
    /// 性别
    /// </summary>
    public enum Sex
    {
        male,
        female
    };
}
#endregion Sheet 相关
