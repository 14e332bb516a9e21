/*
 * Checks the navigation code on a small grid scene loaded into the shared SimpleWorld: the
 * incremental A* planner, path smoothing, the path manager component that answers agents, the map
 * way finder, and straight-line stops at walls. LoadScene writes a block table with a wall in
 * column 5, and every test loads its own scene first because SimpleWorld keeps the last one
 * loaded. The stepping loops are bounded, so a planner that never finishes fails an assert instead
 * of hanging. The last tests cover an object pool, the model cache and bounded reads from a battle
 * config block.
 */
using System.Collections.Generic;
using BattleModule;
using FenteDex;
using SimpleAI.Navigation;
using SimpleAI.Planning;
using UnityEngine;
using Xunit;

// The scene grid (SimpleWorld) is one shared instance, so these tests run one after another.
[Collection("SimpleWorld")]
public class WorldTests
{
    /// <summary>
    /// Rows and columns of the scene; it is stored in a byte of the block table, so as a constant
    /// it must stay below 256.
    /// </summary>
    const int Size = 10;

    // A scene of Size x Size one-unit cells; a wall fills column 5 from row 0 up to row wallTop.
    static void LoadScene(int wallTop)
    {
        // Two header bytes and then one byte per cell, row by row: blk[0] holds the size, blk[1]
        // is left 0, and cell (col, row) sits at 2 + row * Size + col, so column 5 of row 7 is
        // byte 77.
        byte[] blk = new byte[2 + Size * Size];
        blk[0] = Size;
        for (int row = 0; row <= wallTop; row++)
        {
            blk[2 + row * Size + 5] = 1;
        }
        SimpleWorld.Instance.LoadBlockAndHeight(blk, new byte[2]);
    }

    static Vector3 Cell(int col, int row)
    {
        // Adding 0.5 lands on the cell's centre, so position lookups never fall on a cell edge.
        return new Vector3(col + 0.5f, 0, row + 0.5f);
    }

    static List<PathNode> Plan(Vector3 from, Vector3 to)
    {
        AStarPlannerEx planner = new AStarPlannerEx();
        planner.StartANewPlan(from, to);
        // Fifty nodes a call, as the pet AI spends them, until the plan is done.
        for (int i = 0; i < 100 && !planner.HasPlanSucceeded() && !planner.HasPlanFailed(); i++)
        {
            planner.Update(50);
        }
        // Every caller starts from a found path; the Solution runs from the start node to the
        // goal.
        Assert.True(planner.HasPlanSucceeded());
        return planner.Solution;
    }

    // Walks the segment in small steps and reports whether any point lies in a blocked cell.
    static bool CrossesBlock(Vector3 a, Vector3 b)
    {
        // 101 samples, both ends included, each a hundredth of the segment apart.
        for (int i = 0; i <= 100; i++)
        {
            if (SimpleWorld.Instance.IsBlocked(Vector3.Lerp(a, b, i / 100f)))
            {
                return true;
            }
        }
        return false;
    }

    [Fact]
    public void PathGoesAroundTheWall()
    {
        // The wall fills rows 0 to 7 of column 5 and leaves rows 8 and 9 open, so the way from
        // (1,1) to (8,1) must climb to row 8.
        LoadScene(7);
        List<PathNode> path = Plan(Cell(1, 1), Cell(8, 1));

        PathGrid grid = SimpleWorld.Instance.Grid;
        Assert.Equal(grid.GetPathNodeIndex(Cell(1, 1)), path[0].Index);
        Assert.Equal(grid.GetPathNodeIndex(Cell(8, 1)), path[path.Count - 1].Index);
        // Every step is to a free neighbouring cell, and the way leads over the wall's top (row 8).
        int highest = 0;
        for (int i = 0; i < path.Count; i++)
        {
            Assert.False(grid.IsNodeBlocked(path[i].Index));
            highest = System.Math.Max(highest, grid.GetRow(path[i].Index));
            if (i > 0)
            {
                Assert.True(System.Math.Abs(grid.GetRow(path[i].Index) - grid.GetRow(path[i - 1].Index)) <= 1);
                Assert.True(System.Math.Abs(grid.GetColumn(path[i].Index) - grid.GetColumn(path[i - 1].Index)) <= 1);
                // Costs strictly rise along the path.
                Assert.True(path[i].Cost > path[i - 1].Cost);
            }
        }
        // Row 8 is the lowest open row over the wall, and the path is expected to go no higher.
        Assert.Equal(8, highest);
    }

    [Fact]
    public void SmoothedPathKeepsClearOfTheWallAndIsShorter()
    {
        LoadScene(7);
        List<PathNode> path = Plan(Cell(1, 1), Cell(8, 1));
        Vector3[] rough = new Vector3[path.Count];
        for (int i = 0; i < rough.Length; i++)
        {
            rough[i] = SimpleWorld.Instance.GetPosByIndex(path[i].Index);
        }

        // The smoothed path keeps both ends and has fewer points; CrossesBlock shows no shortcut
        // between kept points cuts through the wall.
        Vector3[] smooth = SimpleWorld.Instance.GetSmoothPath(rough);

        Assert.True(smooth.Length < rough.Length);
        Assert.Equal(rough[0], smooth[0]);
        Assert.Equal(rough[rough.Length - 1], smooth[smooth.Length - 1]);
        for (int i = 1; i < smooth.Length; i++)
        {
            Assert.False(CrossesBlock(smooth[i - 1], smooth[i]));
        }
    }

    [Fact]
    public void GoalShutInByWallsCannotBeReached()
    {
        // Size - 1 fills all of column 5, so no path exists and the planner must report failure
        // with an empty Solution.
        LoadScene(Size - 1);
        AStarPlannerEx planner = new AStarPlannerEx();
        planner.StartANewPlan(Cell(1, 1), Cell(8, 1));
        for (int i = 0; i < 100 && !planner.HasPlanFailed(); i++)
        {
            planner.Update(50);
        }
        Assert.True(planner.HasPlanFailed());
        Assert.Empty(planner.Solution);
    }

    [Fact]
    public void PathManagerAnswersTheAgentWithAPathAroundTheWall()
    {
        LoadScene(7);
        // The manager works on the path terrain component it is given, and answers a request
        // across Update calls through the Agent callbacks.
        GameObject obj = new GameObject("PathGridWithObsAndHeight");
        PathGridComponent terrain = obj.AddComponent<PathGridComponent>();
        obj.AddComponent<ObstacleGridComponent>();
        obj.AddComponent<HeightmapComponent_UnityTerrain>();
        PathManagerComponent manager = new GameObject("PathManager").AddComponent<PathManagerComponent>();
        manager.m_pathTerrainComponent = terrain;

        Agent agent = new Agent();
        // Update is pumped at most ten times, stopping once the agent has an answer either way.
        manager.RequestPathfind(agent, Cell(1, 1), Cell(8, 1));
        for (int i = 0; i < 10 && agent.Result == null && !agent.Failed; i++)
        {
            manager.Update();
        }

        Assert.False(agent.Failed);
        Vector3[] way = agent.Result.GetSolutionPath(terrain);
        Assert.Equal(Cell(1, 1).x, way[0].x);
        Assert.Equal(Cell(8, 1).z, way[way.Length - 1].z);
        for (int i = 1; i < way.Length; i++)
        {
            Assert.False(CrossesBlock(way[i - 1], way[i]));
        }

        // A dynamic obstacle over the wall's top closes the way; the next request fails.
        obj.GetComponent<ObstacleGridComponent>().SetObstacle(Cell(5, 8), true);
        obj.GetComponent<ObstacleGridComponent>().SetObstacle(Cell(5, 9), true);
        Agent second = new Agent();
        manager.RequestPathfind(second, Cell(1, 1), Cell(8, 1));
        for (int i = 0; i < 10 && second.Result == null && !second.Failed; i++)
        {
            manager.Update();
        }
        Assert.True(second.Failed);
    }

    [Fact]
    public void MapWayIsToldOnceFound()
    {
        LoadScene(7);
        Vector3[] told = null;
        int calls = 0;
        PathManager paths = PathManager.GetInstance();
        // The callback is set before FindWay and cleared afterwards so later use of the shared
        // PathManager does not report to this test.
        paths.OnFindWayOnce = way => { told = way; calls++; };
        paths.FindWay(Cell(1, 1), Cell(8, 1), false);
        for (int i = 0; i < 5; i++)
        {
            paths.Update();
        }
        paths.OnFindWayOnce = null;

        // Five updates run, yet the way is told exactly once and runs from the start cell's centre
        // to the goal's.
        Assert.Equal(1, calls);
        Assert.Equal(Cell(1, 1), told[0]);
        Assert.Equal(Cell(8, 1), told[told.Length - 1]);
        for (int i = 1; i < told.Length; i++)
        {
            Assert.False(CrossesBlock(told[i - 1], told[i]));
        }
    }

    [Fact]
    public void FinalPosStopsShortOfTheWall()
    {
        LoadScene(7);
        // From column 1 toward the wall at column 5 (x from 5 to 6), keeping 0.5 off it.
        Vector3 end = SimpleWorld.Instance.GetFinalPos(Cell(1, 1), Vector3.right, 8f, 0.5f);
        // The wall's cell spans x 5 to 6, so keeping 0.5 off it stops at or before 4.5; the assert
        // accepts any free point from 4 up to 5.
        Assert.True(end.x < 5f && end.x >= 4f, "stopped at " + end.x);
        Assert.False(SimpleWorld.Instance.IsBlocked(end));
        // Nothing in the way: the full distance.
        Vector3 free = SimpleWorld.Instance.GetFinalPos(Cell(1, 9), Vector3.right, 7f, 0.5f);
        // Row 9 is open, so from x 1.5 the full 7 units reach 8.5.
        Assert.Equal(8.5f, free.x, 3);
    }

    [Fact]
    public void PoolGivesBackObjectsForReuseOnlyOnce()
    {
        ObjectPool pool = new ObjectPool();
        pool.Initialize(typeof(List<int>), null, 0, 2);
        // GiveBackObject takes the hash code of a rented object, not the object itself.
        object first = pool.RentObject();
        Assert.True(pool.GiveBackObject(first.GetHashCode()));
        // The same object cannot be given back twice, and a new rent reuses it.
        Assert.False(pool.GiveBackObject(first.GetHashCode()));
        Assert.Same(first, pool.RentObject());
        Assert.NotSame(first, pool.RentObject());
    }

    [Fact]
    public void ModelCacheLetsGoOfTheOldestWhenFull()
    {
        List<object> released = new List<object>();
        ObjectCachePool.CacheReleaser releaser = new ObjectCachePool.CacheReleaser();
        releaser.RegisterRelease(released.Add);
        // The asserts show at most 2 objects per key and 3 in total; every object pushed out or
        // cleared goes to the releaser, here into released.
        ObjectCachePool cache = new ObjectCachePool(releaser, 2, 3);

        object a1 = "a1", a2 = "a2", a3 = "a3", b1 = "b1", b2 = "b2";
        Assert.True(cache.AddCache("a", a1));
        Assert.True(cache.AddCache("a", a2));
        Assert.False(cache.AddCache("a", a3));   // at most 2 under one key
        Assert.True(cache.AddCache("b", b1));
        Assert.True(cache.AddCache("b", b2));    // the 4th object pushes out the oldest, a1

        Assert.Equal(new List<object> { a1 }, released);
        // TryHitCache takes the object out, so a second hit on a finds nothing.
        Assert.Same(a2, cache.TryHitCache("a"));
        Assert.Null(cache.TryHitCache("a"));
        Assert.Same(b2, cache.TryHitCache("b"));  // the latest of a key comes first
        cache.ClearAllCache();
        // ClearAllCache releases only what is still held, b1; a2 and b2 were taken out by hits and
        // are not released.
        Assert.Equal(new List<object> { a1, b1 }, released);
    }

    [Fact]
    public void BattleConfigBlockGivesARecordOnlyWithinItsBounds()
    {
        // Reads fail until a non-empty block has been loaded, and an empty array is refused.
        FileReadManager block = new FileReadManager();
        byte[] data = null;
        Assert.False(block.ReadData(0, 1, ref data));   // nothing loaded yet
        Assert.False(block.Load(new byte[0]));

        Assert.True(block.Load(new byte[] { 10, 11, 12, 13, 14 }));
        Assert.True(block.ReadData(1, 3, ref data));
        Assert.Equal(new byte[] { 11, 12, 13 }, data);
        // Start 3 with length 3 needs bytes 3 to 5 of a block holding bytes 0 to 4, so it is
        // refused; a negative start is refused too.
        Assert.False(block.ReadData(3, 3, ref data));    // runs past the end
        Assert.False(block.ReadData(-1, 2, ref data));

        string path = System.IO.Path.GetTempFileName();
        try
        {
            System.IO.File.WriteAllBytes(path, new byte[] { 1, 2, 3, 4 });
            // Loading the file replaces the array loaded before; its 4 bytes allow start 2 with
            // length 2 but not length 3.
            Assert.True(block.Load(path));
            Assert.True(block.ReadData(2, 2, ref data));
            Assert.Equal(new byte[] { 3, 4 }, data);
            Assert.False(block.ReadData(2, 3, ref data));
        }
        finally
        {
            // Deleted in finally so the temp file goes even when an assert fails.
            System.IO.File.Delete(path);
        }
    }

    /// <summary>
    /// Records the path manager's answer: success stores the request in Result and failure sets
    /// Failed, which the test loops poll.
    /// </summary>
    class Agent : IPathAgent
    {
        public IPathRequestQuery Result;
        public bool Failed;

        public Vector3 GetPathAgentFootPos(Vector3 goalPos)
        {
            return goalPos;
        }

        public void OnPathAgentRequestSucceeded(IPathRequestQuery request)
        {
            Result = request;
        }

        public void OnPathAgentRequestFailed()
        {
            Failed = true;
        }
    }
}
