using UnityEngine;

namespace SimpleAI
{
    /// <summary>
    /// A flat grid of square cells on the XZ plane. Cell index = row * numCols + col, where the
    /// column runs along x and the row along z, both counted from the origin corner.
    /// </summary>
    public class Grid
    {
        protected Vector3 m_origin;
        protected int m_numRows;
        protected int m_numCols;
        protected float m_cellSize;
        protected bool m_show;

        public Vector3 Origin { get { return m_origin; } }
        public int NumRows { get { return m_numRows; } }
        public int NumCols { get { return m_numCols; } }
        public float CellSize { get { return m_cellSize; } }
        public int NumCells { get { return m_numRows * m_numCols; } }

        public virtual void Awake(Vector3 origin, int numRows, int numCols, float cellSize, bool show)
        {
            m_origin = origin;
            m_numRows = numRows;
            m_numCols = numCols;
            m_cellSize = cellSize;
            m_show = show;
        }

        public int GetRow(int index)
        {
            return index / m_numCols;
        }

        public int GetColumn(int index)
        {
            return index % m_numCols;
        }

        public int GetCellIndex(int col, int row)
        {
            return row * m_numCols + col;
        }

        /// <summary>
        /// Returns the index of the cell holding pos, or -1 when pos lies outside the grid.
        /// </summary>
        public int GetCellIndex(Vector3 pos)
        {
            float fx = (pos.x - m_origin.x) / m_cellSize;
            float fz = (pos.z - m_origin.z) / m_cellSize;
            if (fx < 0 || fz < 0)
            {
                return -1;
            }
            int col = (int)fx;
            int row = (int)fz;
            if (!IsInBounds(col, row))
            {
                return -1;
            }
            return GetCellIndex(col, row);
        }

        /// <summary>
        /// The centre of the cell, at the grid origin's height.
        /// </summary>
        public Vector3 GetCellCenter(int index)
        {
            int col = GetColumn(index);
            int row = GetRow(index);
            return new Vector3(m_origin.x + (col + 0.5f) * m_cellSize, m_origin.y, m_origin.z + (row + 0.5f) * m_cellSize);
        }

        public bool IsInBounds(int index)
        {
            return index >= 0 && index < NumCells;
        }

        public bool IsInBounds(int col, int row)
        {
            return col >= 0 && col < m_numCols && row >= 0 && row < m_numRows;
        }

        public bool IsInBounds(Vector3 pos)
        {
            return GetCellIndex(pos) >= 0;
        }
    }
}
