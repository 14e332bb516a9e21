using UnityEngine;

namespace SimpleAI.Navigation
{
    /// <summary>
    /// A solidity grid as a path terrain: each cell is a path node, linked to its 8 neighbours. A
    /// diagonal step is only allowed when both cells beside it are free, so paths never cut the
    /// corner of a blocked cell. Heights come from the heightmap when one is set, otherwise from the
    /// grid origin.
    /// </summary>
    public class PathGrid : SolidityGrid, IPathTerrain
    {
        private static readonly int[] s_dCol = { 1, -1, 0, 0, 1, 1, -1, -1 };
        private static readonly int[] s_dRow = { 0, 0, 1, -1, 1, -1, 1, -1 };
        private const float SQRT2 = 1.41421356f;

        public IHeightmap Heightmap;

        public int GetNeighbors(int index, ref int[] neighbors)
        {
            if (neighbors == null || neighbors.Length < 8)
            {
                neighbors = new int[8];
            }
            int col = GetColumn(index);
            int row = GetRow(index);
            int count = 0;
            for (int i = 0; i < 8; i++)
            {
                int c = col + s_dCol[i];
                int r = row + s_dRow[i];
                if (!IsInBounds(c, r))
                {
                    continue;
                }
                if (i >= 4 && (IsBlocked(GetCellIndex(c, row)) || IsBlocked(GetCellIndex(col, r))))
                {
                    continue;
                }
                neighbors[count++] = GetCellIndex(c, r);
            }
            return count;
        }

        public int GetNumNodes()
        {
            return NumCells;
        }

        /// <summary>
        /// Octile distance: the shortest 8-way grid distance ignoring obstacles, never more than the
        /// true path cost.
        /// </summary>
        public float GetHCost(int startNodeIndex, int destNodeIndex)
        {
            int dc = System.Math.Abs(GetColumn(startNodeIndex) - GetColumn(destNodeIndex));
            int dr = System.Math.Abs(GetRow(startNodeIndex) - GetRow(destNodeIndex));
            int diag = System.Math.Min(dc, dr);
            int straight = System.Math.Max(dc, dr) - diag;
            return (straight + diag * SQRT2) * m_cellSize;
        }

        public float GetGCost(int startNodeIndex, int destNodeIndex)
        {
            return GetHCost(startNodeIndex, destNodeIndex);
        }

        public bool IsNodeBlocked(int index)
        {
            return IsBlocked(index);
        }

        public int GetPathNodeIndex(Vector3 pos)
        {
            return GetCellIndex(pos);
        }

        public Vector3 GetPathNodePos(int index)
        {
            Vector3 pos = GetCellCenter(index);
            pos.y = GetTerrainHeight(pos);
            return pos;
        }

        /// <summary>
        /// Gives one portal per point of the rough path plus one: the first and last are the start
        /// and end points themselves, the others the edge two consecutive cells share (for a
        /// diagonal step, the line between the centres of the two cells beside it). Left and right
        /// are as seen walking along the path.
        /// </summary>
        public void ComputePortalsForPathSmoothing(Vector3[] roughPath, out Vector3[] aPortalLeftEndPts,
            out Vector3[] aPortalRightEndPts)
        {
            int n = roughPath.Length;
            aPortalLeftEndPts = new Vector3[n + 1];
            aPortalRightEndPts = new Vector3[n + 1];
            if (n == 0)
            {
                return;
            }
            aPortalLeftEndPts[0] = aPortalRightEndPts[0] = roughPath[0];
            aPortalLeftEndPts[n] = aPortalRightEndPts[n] = roughPath[n - 1];
            float half = m_cellSize * 0.5f;
            for (int i = 1; i < n; i++)
            {
                Vector3 a = roughPath[i - 1];
                Vector3 b = roughPath[i];
                Vector3 mid = (a + b) * 0.5f;
                Vector3 dir = b - a;
                dir.y = 0;
                // A straight step crosses the edge the two cells share. A diagonal step passes
                // the shared corner with both side cells free, so its portal runs between the
                // centres of those two side cells.
                bool diagonal = Mathf.Abs(dir.x) > half && Mathf.Abs(dir.z) > half;
                float width = diagonal ? half * SQRT2 : half;
                dir.Normalize();
                // Looking down on the XZ plane with z forward, left of (x, z) is (-z, x).
                Vector3 left = new Vector3(-dir.z, 0, dir.x) * width;
                aPortalLeftEndPts[i] = mid + left;
                aPortalRightEndPts[i] = mid - left;
            }
        }

        /// <summary>
        /// A free position inside the grid is returned as it is, at terrain height. Otherwise the
        /// point is moved back toward startPos until it reaches a free cell; if there is none on
        /// the way, startPos is returned.
        /// </summary>
        public Vector3 GetValidPathFloorPos(Vector3 position, Vector3 startPos)
        {
            Vector3 delta = startPos - position;
            delta.y = 0;
            float dist = delta.magnitude;
            float step = m_cellSize * 0.5f;
            Vector3 dir = dist > 0 ? delta / dist : Vector3.zero;
            for (float d = 0; d <= dist; d += step)
            {
                Vector3 p = position + dir * d;
                if (!IsBlocked(p))
                {
                    p.y = GetTerrainHeight(p);
                    return p;
                }
            }
            return startPos;
        }

        public float GetTerrainHeight(Vector3 position)
        {
            if (Heightmap != null)
            {
                return Heightmap.SampleHeight(position);
            }
            return m_origin.y;
        }
    }
}
