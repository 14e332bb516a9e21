namespace SimpleAI.Planning
{
    /// <summary>
    /// One step of a solution path: a path node index and the path cost from the start to it.
    /// </summary>
    public struct PathNode
    {
        public int Index;
        public float Cost;

        public PathNode(int index, float cost)
        {
            Index = index;
            Cost = cost;
        }
    }
}
