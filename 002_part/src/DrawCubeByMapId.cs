/*
 * Loads a square grid of per-cell state bytes for a map from a file, shows each cell as a coloured
 * cube placed on the terrain, lets cells be edited, and writes the grid back. DrawMapCube must run
 * first: it reads the file, fills m_solidList and mCubes, and names each cube after its cell.
 * SetBlockState and SetAllState recover the cell from that name; the second flood-fills outward
 * through neighbouring cells. SaveBlockData writes the same layout DrawMapCube reads, to the path
 * built from the map id last drawn.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;

public class DrawCubeByMapId
{
    /// <summary>
    /// Cell value that stops the flood fill and is shown with the eirwall material.
    /// </summary>
    private const byte BlockType = 3;
    /// <summary>
    /// State per cell, indexed [row, column]. The row is the world z and the column is the world x
    /// of the cube, both from 0 to mObsSize-1.
    /// </summary>
    private static byte[,] m_solidList;
    private static string mMapId;
    private static ushort mObsSize;
    public static GameObject mCubeObject;
    /// <summary>
    /// Cube for each cell, parallel to m_solidList. Cubes are created once and reused while the map
    /// id stays the same.
    /// </summary>
    public static GameObject[,] mCubes;
    /// <summary>
    /// Scratch position reused for every cube while drawing. Its y keeps the previous cell's height
    /// between iterations.
    /// </summary>
    private static Vector3 tempVector3;

    private static Material eirwall;
    private static Material open;
    private static Material fly;
    private static Material block;

    static DrawCubeByMapId()
    {

    }

    /// <summary>
    /// Destroys every cube and drops both grids so the next draw reallocates them at the size read
    /// from the file; the root object is kept.
    /// </summary>
    private static void ClearCube()
    {
        if (mCubeObject == null || mCubes == null)
        {
            return;
        }

        for (ushort i = 0; i < mObsSize; ++i)
        {
            for (ushort j = 0; j < mObsSize; ++j)
            {
                var go = mCubes[i, j];
                if (go == null)
                {
                    continue;
                }
                GameObject.DestroyObject(go);
                mCubes[i, j] = null;
            }
        }
        mCubes = null;
        m_solidList = null;
        mObsSize = 0;
    }

    /// <summary>
    /// Changes one cell only. The name must start with two integers separated by '_', as DrawCube
    /// sets them; a name like "7_12" writes row 7, column 12.
    /// </summary>
    public static void SetBlockState(GameObject selectObj, byte state)
    {
        if (selectObj == null || m_solidList == null)
        {
            return;
        }
        var aName = selectObj.name.Split('_');
        if (aName == null || aName.Length < 2)
        {
            return;
        }
        var iI = Convert.ToInt32(aName[0]);
        var iJ = Convert.ToInt32(aName[1]);
        m_solidList[iI, iJ] = state;
        UpdateCubeColor(selectObj, state);
    }
   
    private static void UpdateCubeData(int i, int j,byte state)
    {
        if(i < 0 || j < 0 || i >= mObsSize || j>= mObsSize)
        {
            return;
        }
        // The cell must be written before its neighbours are scanned. Neighbours then see it as
        // already equal to the state and do not fill back into it.
        m_solidList[i, j] = state;
        UpdateCubeColor(mCubes[i, j], state);
        var iI1 = i - 1;
        var iI2 = i + 1;
        var iJ1 = j - 1;
        var iJ2 = j + 1;
        UpdateAllCubeData(iI1,iI2,iJ1, iJ2,state);
        
    }
    /// <summary>
    /// Iterative flood fill over the 8 cells around each changed cell, diagonals included, using an
    /// explicit stack instead of recursion. A cell equal to BlockType ends the scan of the rest of
    /// that row in the current frame. A cell already at state is passed over. Any other cell is
    /// set, recoloured, and pushes a frame for its own neighbours. The parent frame stays on the
    /// stack and resumes once the pushed frame pops.
    /// </summary>
    private static void UpdateAllCubeData(int i1,int i2,int j1,int j2,byte state)
    {
        // Each frame holds a 3x3 block (i1, i2, j1, j2) and the row and column where its scan resumes.
        var frames = new Stack<int[]>();
        frames.Push(new int[] { i1, i2, j1, j2, i1, j1 });
        while (frames.Count > 0)
        {
            var f = frames.Peek();
            if (f[4] > f[1])
            {
                frames.Pop();
                continue;
            }
            int i = f[4];
            int j = f[5];
            // A row outside the grid, or a column past the frame's last column, moves the scan to
            // the next row and restarts it at the frame's first column.
            if (i < 0 || i >= mObsSize || j > f[3])
            {
                f[4]++;
                f[5] = f[2];
                continue;
            }
            // The column advances before the cell is handled, so the frame resumes at the next
            // cell once any frame pushed above it is done.
            f[5]++;
            if (j<0 || j>= mObsSize)
            {
                continue;
            }
            var data = m_solidList[i, j];
            if(data == BlockType)//障碍上停止吧
            {
                f[4]++;
                f[5] = f[2];
                continue;
            }
            if(data == state)//已经相同的状态吧
            {
                continue;
            }
            m_solidList[i, j] = state;
            UpdateCubeColor(mCubes[i, j], state);
            // For a changed cell at (5,5), this frame covers rows 4 to 6 and columns 4 to 6 and
            // starts at (4,4).
            frames.Push(new int[] { i - 1, i + 1, j - 1, j + 1, i - 1, j - 1 });
        }
    }
    /// <summary>
    /// Flood-fills from the cell named by selectObj; the name format is the same as for
    /// SetBlockState.
    /// </summary>
    public static void SetAllState(GameObject selectObj, byte state)
    {
        if (selectObj == null || m_solidList == null)
        {
            return;
        }
        var aName = selectObj.name.Split('_');
        if (aName == null || aName.Length < 2)
        {
            return;
        }
        var iI = Convert.ToInt32(aName[0]);
        var iJ = Convert.ToInt32(aName[1]);
        UpdateCubeData(iI, iJ, state);
    }

    public static void SaveBlockData()
    {
        var path = GetObsFilePathByMapId(mMapId);
        var fs = File.Create(path);

        var binaryWriter = new BinaryWriter(fs);
        // The layout is the side length as a little-endian ushort, then size*size state bytes row
        // by row, matching what DrawMapCube reads.
        binaryWriter.Write(mObsSize);
        for (ushort i = 0; i < mObsSize; ++i)
        {
            for (ushort j = 0; j < mObsSize; ++j)
            {
                binaryWriter.Write(m_solidList[i, j]);
            }
        }
        binaryWriter.Flush();
        binaryWriter.Close();
        fs.Close();

        Debug.Log("save block data end");
    }

    public static void DrawMapCube(string mapId)
    {
        // A new map id clears the old cubes and grids; redrawing the same id reuses them.
        if(mapId!=mMapId)
        {
            ClearCube();
            mMapId = mapId;
        }
        if(mCubeObject==null)
        {
            mCubeObject = new GameObject();
            mCubeObject.name = "RootCube";
        }
        string fullfilename = GetObsFilePathByMapId(mapId);
        if (string.IsNullOrEmpty(fullfilename))
        {
            Debug.Log("error mapName");
            return;
        }

        var fileStream = File.Open(fullfilename, FileMode.Open);
        var binaryReader = new BinaryReader(fileStream);
        // For a side length of 100, the file is read as 2 bytes of size followed by 10000 state
        // bytes.
        mObsSize = binaryReader.ReadUInt16();
        if (m_solidList == null)
        {
            m_solidList = new byte[mObsSize, mObsSize];
        }
        if(mCubes==null)
        {
            mCubes = new GameObject[mObsSize, mObsSize];
        }
        for (ushort i = 0; i < mObsSize; ++i)
        {
            for (ushort j = 0; j < mObsSize; ++j)
            {
                var state = binaryReader.ReadByte();
                // Cube centres sit in the middle of each unit cell: row 3, column 7 lands at x
                // 7.5, z 3.5, with y taken from GetHeight.
                tempVector3.z = i;
                tempVector3.x = j;
                var height = GetHeight(tempVector3);
                tempVector3.y = height;
                tempVector3.z += 0.5f;
                tempVector3.x += 0.5f;
                DrawCube(tempVector3, state,i,j);
            }
        }


        binaryReader.Close();
        fileStream.Close();
        Debug.Log("draw map cube end");

    }

    /// <summary>
    /// Destroys the root object at once, which also destroys the cubes parented to it, and forgets
    /// it.
    /// </summary>
    private static void RemoveAllCube()
    {
        if (mCubeObject != null)
        {
            GameObject.DestroyImmediate(mCubeObject);
            mCubeObject = null;
        }
    }
    /// <summary>
    /// Maps a state to a material: 0 gives open, 2 gives fly, 3 gives eirwall, and anything else, 1
    /// included, gives block. Each material is loaded from Resources on first use and cached in a
    /// static field. The object must have a MeshRenderer.
    /// </summary>
    private static void UpdateCubeColor(GameObject obj, byte obs)
    {
        if(obj == null)
        {
            return;
        }
        switch (obs)
        {
            case 0:
                if (open == null)
                {
                    open = Resources.Load<Material>("blockmat/open");
                }
                var openRender = obj.GetComponent<MeshRenderer>();
                openRender.material = open;
                break;
            case 2:
                if (fly == null)
                {
                    fly = Resources.Load<Material>("blockmat/fly");
                }
                var flyRender = obj.GetComponent<MeshRenderer>();
                flyRender.material = fly;
                break;
            case 3:
                if (eirwall == null)
                {
                    eirwall = Resources.Load<Material>("blockmat/eirwall");
                }
                var eirwallRender = obj.GetComponent<MeshRenderer>();
                eirwallRender.material = eirwall;
                break;
            default:
                if (block == null)
                {
                    block = Resources.Load<Material>("blockmat/block");
                }
                var blockRender = obj.GetComponent<MeshRenderer>();
                blockRender.material = block;
                break;
        }
    }
    private static void DrawCube(Vector3 pos,byte obs,int i,int j)
    {
        m_solidList[i, j]  = obs;

        var obj = mCubes[i, j];

        // New cubes are named "row_column"; SetBlockState and SetAllState parse that name back
        // into indices.
        if(obj==null)
        {
            obj = GameObject.CreatePrimitive(PrimitiveType.Cube);
            obj.name = string.Format("{0}_{1}",i,j);
            mCubes[i, j] = obj;
        }
        if (obj != null)
        {
            obj.transform.position = pos;
            obj.transform.parent = mCubeObject.transform;
            UpdateCubeColor(obj, obs);
        }

    }

    /// <summary>
    /// Builds the current directory joined with ObsAndTerrain and mapId plus ".obs", using
    /// backslash separators.
    /// </summary>
    private static string GetObsFilePathByMapId(string mapId)
    {
        var currentPath = Directory.GetCurrentDirectory();
        var fullfilename = string.Format("{0}\\ObsAndTerrain\\{1}.obs",currentPath, mapId);
        return fullfilename;
    }

    /// <summary>
    /// Without an active terrain, returns the y it was given. Otherwise it casts a ray 2000 units
    /// down from y 1000 and takes the highest hit on the PointToObject or Terrain layers, plus 0.1.
    /// No hits at all return 1000. Hits only on other layers, or only below zero, return 0.1,
    /// because the maximum starts at 0.
    /// </summary>
    private static float GetHeight(Vector3 pos)
    {
        Ray ray = default(Ray);
        Vector3 direction = new Vector3(0, -1f, 0);
        if (null == Terrain.activeTerrain)
        {
            return pos.y;
        }
        pos.y = 1000f;
        ray.direction = direction;
        ray.origin = pos;
        RaycastHit[] hits = Physics.RaycastAll(ray, 2000f);
        if (hits.Length == 0)
        {
            return pos.y;
        }
        float fResultHeight = 0;
        for (int i = 0; i < hits.Length; i++)
        {
            if (hits[i].collider.gameObject.layer == LayerMask.NameToLayer("PointToObject")
                || hits[i].collider.gameObject.layer == LayerMask.NameToLayer("Terrain"))
            {
                var height = hits[i].point;
                if (height.y > fResultHeight)
                {
                    fResultHeight = hits[i].point.y;
                }
            }
        }

        return fResultHeight + 0.1f;
    }



}
