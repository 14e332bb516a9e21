/*
 * Marks grid cells blocked through two layers, both indexed [column, row]: a byte per cell for
 * fixed solidity and a bool per cell for dynamic obstacles. Awake sizes and clears both layers
 * after the base Grid setup. Each setter writes one layer, and IsBlocked treats a cell as blocked
 * when either layer is set or the position lies outside the grid.
 */
using UnityEngine;

namespace SimpleAI
{
    public class SolidityGrid : Grid
    {
        private byte[,] m_solidList; //二维数组，行列
        private bool[,] m_dynSolidList;

        public SolidityGrid()
        {
        }

        public override void Awake(Vector3 origin, int numRows, int numCols, float cellSize, bool show)
        {
            base.Awake(origin, numRows, numCols, cellSize, show);

            m_solidList = new byte[numCols, numRows];
            m_dynSolidList = new bool[numCols, numRows];
            //初始化表格，将其设置为非实心级别。
            for (int col = 0; col < numCols; col++)
            {
                for (int row = 0; row < numRows; row++)
                {
                    //行，列
                    m_solidList[col, row] =0;
                    m_dynSolidList[col, row] = false;
                }
            }
        }

        public void SetSolidity(byte[,] solidityList)
        {
            // Clones the array, so later edits by the caller do not reach the grid; it must be
            // [column, row] and match the grid size, as nothing here checks it.
            m_solidList = (byte[,])solidityList.Clone();
        }
		
		public void SetSolidity(int cellIndex, byte bSolid)
		{
			// Indices rejected by IsInBounds are ignored.
			if (!IsInBounds(cellIndex))
			{
				return;
			}			
			
            int col = GetColumn(cellIndex);
            int row = GetRow(cellIndex);
            m_solidList[col, row] = bSolid;
		}

        //动态实心
        public void SetDynSolidity(int cellIndex, bool bSolid)
        {
            if (!IsInBounds(cellIndex))
            {
                return;
            }

            int col = GetColumn(cellIndex);
            int row = GetRow(cellIndex);
            m_dynSolidList[col, row] = bSolid;
        }

        public void SetSolidity(Vector3 cellPos, byte bSolid)
        {
            int cellIndex = GetCellIndex(cellPos);
            SetSolidity(cellIndex, bSolid);
        }

        public void SetDynSolidity(Vector3 cellPos, bool bSolid)
        {
            int cellIndex = GetCellIndex(cellPos);
            SetDynSolidity(cellIndex, bSolid);
        }

        public bool IsBlocked(Vector3 pos)
        {
            int cellIndex = GetCellIndex(pos);

            if (!IsInBounds(cellIndex))
            {
                return true;
            }

            int col = GetColumn(cellIndex);
            int row = GetRow(cellIndex);
            return IsBothBlocked(col, row);
        }

        public bool IsBlocked(int index)
        {
            int row = this.GetRow(index);
            int col = GetColumn(index);

            if (!IsInBounds(col, row))
            {
                return true;
            }

            return IsBothBlocked(col, row);
        }

        /// <summary>
        /// Returns only the fixed layer and has no bounds check, so an index outside the grid
        /// throws from the array access.
        /// </summary>
        public byte GetBlock(int index)
        {
            int col = GetColumn(index);
            int row = this.GetRow(index);
            return m_solidList[col, row];
        }

        //Block与动态障碍物
        private bool IsBothBlocked(int col, int row)
        {
            // Example: a fixed value of 2 blocks whatever the dynamic flag says; fixed 0 with the
            // dynamic flag true also blocks.
            if (m_solidList[col, row] != 0)
            {
                return true;
            }            
            return m_dynSolidList[col, row];
        }
    }
}
