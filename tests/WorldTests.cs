using System.Collections.Generic;
using FenteDex;
using SimpleAI.Navigation;
using SimpleAI.Planning;
using UnityEngine;
using Xunit;

// The scene grid (SimpleWorld) is one shared instance, so these tests run one after another.
[Collection("SimpleWorld")]
public class WorldTests
{
    const int Size = 10;

    // A scene of Size x Size one-unit cells; a wall fills column 5 from row 0 up to row wallTop.
    static void LoadScene(int wallTop)
    {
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
        Assert.True(planner.HasPlanSucceeded());
        return planner.Solution;
    }

    // Walks the segment in small steps and reports whether any point lies in a blocked cell.
    static bool CrossesBlock(Vector3 a, Vector3 b)
    {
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
                Assert.True(path[i].Cost > path[i - 1].Cost);
            }
        }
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
        GameObject obj = new GameObject("PathGridWithObsAndHeight");
        PathGridComponent terrain = obj.AddComponent<PathGridComponent>();
        obj.AddComponent<ObstacleGridComponent>();
        obj.AddComponent<HeightmapComponent_UnityTerrain>();
        PathManagerComponent manager = new GameObject("PathManager").AddComponent<PathManagerComponent>();
        manager.m_pathTerrainComponent = terrain;

        Agent agent = new Agent();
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
    public void FinalPosStopsShortOfTheWall()
    {
        LoadScene(7);
        // From column 1 toward the wall at column 5 (x from 5 to 6), keeping 0.5 off it.
        Vector3 end = SimpleWorld.Instance.GetFinalPos(Cell(1, 1), Vector3.right, 8f, 0.5f);
        Assert.True(end.x < 5f && end.x >= 4f, "stopped at " + end.x);
        Assert.False(SimpleWorld.Instance.IsBlocked(end));
        // Nothing in the way: the full distance.
        Vector3 free = SimpleWorld.Instance.GetFinalPos(Cell(1, 9), Vector3.right, 7f, 0.5f);
        Assert.Equal(8.5f, free.x, 3);
    }

    [Fact]
    public void PoolGivesBackObjectsForReuseOnlyOnce()
    {
        ObjectPool pool = new ObjectPool();
        pool.Initialize(typeof(List<int>), null, 0, 2);
        object first = pool.RentObject();
        Assert.True(pool.GiveBackObject(first.GetHashCode()));
        // The same object cannot be given back twice, and a new rent reuses it.
        Assert.False(pool.GiveBackObject(first.GetHashCode()));
        Assert.Same(first, pool.RentObject());
        Assert.NotSame(first, pool.RentObject());
    }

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
