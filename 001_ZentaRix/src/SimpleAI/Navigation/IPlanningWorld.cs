namespace SimpleAI.Navigation
{
    /// <summary>
    /// 寻路所需接口
    /// </summary>
    public interface IPlanningWorld
    {
        /// <summary>
        /// 获取指定节点的相邻节点
        /// </summary>
        /// <param name="index">要获取相邻节点的索引</param>
        /// <param name="neighbors">节点索引容器，函数会把结果放在其中</param>
        /// <returns>相邻节点的数量</returns>
        int GetNeighbors(int index, ref int[] neighbors);

        /// <summary>
        /// 获取此世界中的节点总数
        /// </summary>
        /// <returns>节点总数</returns>
        int GetNumNodes();

        /// <summary>
        /// 获取两个相邻节点之间的距离
        /// </summary>
        /// <param name="startNodeIndex">起始节点索引</param>
        /// <param name="destNodeIndex">目标节点索引</param>
        /// <returns>距离</returns>
        float GetHCost( int startNodeIndex, int destNodeIndex );

        /// <summary>
        /// 获取两个相邻节点之间的距离
        /// </summary>
        /// <param name="startNodeIndex">起始节点索引</param>
        /// <param name="destNodeIndex">目标节点索引</param>
        /// <returns>距离</returns>
        float GetGCost( int startNodeIndex, int destNodeIndex );

        /// <summary>
        /// 查询指定节点是否禁用
        /// </summary>
        /// <param name="index">节点索引</param>
        /// <returns>节点是否禁用</returns>
        bool IsNodeBlocked(int index);
    }
}
