using System;

using UnityEngine;

using FenteDex;
using SimpleAI.Planning;

/// <summary>
/// Finds the way the user's character walks on the current map (for the map's path display and
/// the auto-walk): FindWay starts a search over the scene grid, Update advances it a bounded number
/// of steps per frame, and when it ends OnFindWayOnce is told the straightened way (null when there
/// is none). A flying way ignores the grid and goes straight.
/// </summary>
public class PathManager : Singleton<PathManager>
{
    private const int MAX_FIND_STEPS = 500;

    /// <summary>
    /// Whether the way being walked is a flying one.
    /// </summary>
    public bool FlyFindWay = false;

    public Action<Vector3[]> OnFindWayOnce;

    private AStarPlannerEx mPlanner = new AStarPlannerEx();
    private bool mFinding = false;
    private Vector3 mStart;
    private Vector3 mGoal;

    public void FindWay(Vector3 start, Vector3 goal, bool fly)
    {
        FlyFindWay = fly;
        mStart = start;
        mGoal = goal;
        mFinding = true;
        if (!fly)
        {
            mPlanner.StartANewPlan(start, goal);
        }
    }

    public void Update()
    {
        if (!mFinding)
        {
            return;
        }
        Vector3[] way = null;
        if (FlyFindWay)
        {
            way = new Vector3[] { mStart, mGoal };
        }
        else
        {
            mPlanner.Update(MAX_FIND_STEPS);
            if (!mPlanner.HasPlanCompleted())
            {
                return;
            }
            if (mPlanner.HasPlanSucceeded())
            {
                SimpleWorld world = Singleton<SimpleWorld>.GetInstance();
                way = new Vector3[mPlanner.Solution.Count];
                for (int i = 0; i < way.Length; i++)
                {
                    way[i] = world.GetPosByIndex(mPlanner.Solution[i].Index);
                }
                way = world.GetSmoothPath(way);
            }
        }
        mFinding = false;
        if (OnFindWayOnce != null)
        {
            OnFindWayOnce(way);
        }
    }
}
