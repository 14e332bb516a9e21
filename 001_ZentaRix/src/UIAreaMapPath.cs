/*
 * Moves the player to a map mark and draws the route as a trail of pooled arrow points on the area
 * map. Move2Target sends NPC marks to AIController with a talk action and other marks to a plain
 * move, subscribing FindTheWay to PathManager's path event first. When a path arrives, it is
 * resampled into points about mPointDis apart, and each point is placed through UIAreaMapPosTool.
 * OnUpdate must be called every frame; the trail is cleared once the player's transform stops
 * changing for m_StopJudgeTime seconds, or when AIController reports arrival through OnPathEnd.
 * Init must run first, because points need the template, the parent and the position tool.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 路径信息
/// </summary>
public class UIAreaMapPath
{
    /// <summary>
    /// The mount/fly state last seen, compared each time userTran is read to tell whether the
    /// player's transform must be looked up again.
    /// </summary>
    private Common.EMountFlyState m_MountFlyState;
    protected FenteDex.UserEntity mUserEntity;
    protected Transform mUserTran;// 主角transform
    protected Transform mTempleteTran;// 小箭头transform
    protected Transform mParentTran;// 小箭头父结点，当前是"area"；
    protected UIAreaMapPosTool mAreaPosTool;
    protected CUIAreaMapPanel mAreaPanel;

    protected float mStopTime;// 停止时间
    protected CMarkInfo mCurrentInfo;
    protected bool mPathing=false;
    protected Vector3 mTempVec3=new Vector3();

    public List<Vector3> pathList=new List<Vector3>();// 临时存储路径，返回坐标
    public uint mPointDis=3;
    protected List<Transform> mCache=new List<Transform>();
    protected List<Transform> mCurrentPoints=new List<Transform>();

    // --------------- public function ---------------
    // 主角
    protected FenteDex.UserEntity userEntity
    {
        get
        {
            if(null==mUserEntity)
            {
                mUserEntity=FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
                m_MountFlyState=mUserEntity.m_MountFlyState;
            }
            return mUserEntity;
        }
    }

    // 主角 transform
    protected Transform userTran
    {
	    get {
            // The transform is looked up again when the mount/fly state changes, and a null is
            // returned if the entity or its position object is missing.
            if((null==mUserTran)||(m_MountFlyState!=userEntity.m_MountFlyState))
            {
                if(null==userEntity)
                    return null;
                m_MountFlyState=userEntity.m_MountFlyState;
                FenteDex.EntityInstance pInstance=userEntity.GetPosInstance();
                if(null==pInstance)
                    return null;
                GameObject obj=pInstance.InstanceObject;
                if(null==obj)
                    return null;
                mUserTran=obj.transform;
            }    
		    return mUserTran;
	    }
    }

    // 当前目标
    protected CMarkInfo currentInfo
    {
        set
        {
            // Setting the same mark again does nothing; otherwise the panel's MoveEnd is called
            // for the old mark, and it is also called with null when the target is cleared.
            if(mCurrentInfo==value)
                return ;
            // 清除上一次信息
            if((null!=mCurrentInfo)&&(null!=mAreaPanel))
            {
                mAreaPanel.MoveEnd(mCurrentInfo);
            }

            mCurrentInfo=value;

            // 清除本次信息
            if((null==mCurrentInfo)&&(null!=mAreaPanel))
            {
                mAreaPanel.MoveEnd(mCurrentInfo);
            }
        }
    }

    public void Init(Transform templete,Transform parent,UIAreaMapPosTool areaPosTool)
    {
        mTempleteTran=templete;
        mParentTran=parent;
        mAreaPosTool=areaPosTool;
    }

    // --------------- public function
    /// <summary>
    /// 移动至目标标记
    /// </summary>
    /// <param name="info"></param>
    public void Move2Target(CMarkInfo info,CMapMarkInfo mapInfo)
    {
        if((null==info)||(null==mapInfo))
            return;

        currentInfo=info;
        mTempVec3.Set((float)info.mapX,(float)info.mapY,(float)info.mapZ);
        // Type 1 walks to an NPC, types 2 and 3 move to a position, and any other type only
        // records the target.
        switch(info.type)
        {
            case 1:MoveToNPC(mapInfo.id,mTempVec3,info);break;
            case 2:Move2Pos(mapInfo.id,mTempVec3);break;
            case 3:Move2Pos(mapInfo.id,mTempVec3);break;// 传送点
        }
    }

    /// <summary>
    /// In seconds; OnUpdate clears the trail after the player has stood still this long.
    /// </summary>
    private float m_StopJudgeTime = 0.5f;
    /// <summary>
    /// 移动至目标坐标
    /// </summary>
    /// <param name="pos"></param>
    public void Move2Pos(ushort mapID,Vector3 pos)
    {
        // Removing the handler before adding it keeps exactly one subscription however often a
        // move starts.
        FenteDex.Singleton<PathManager>.GetInstance().OnFindWayOnce-=FindTheWay;
        FenteDex.Singleton<PathManager>.GetInstance().OnFindWayOnce+= FindTheWay;
        // 关闭自动挂机 和 寻路
        FenteDex.Singleton<FenteDex.AutoBattleManager>.GetInstance().AutoBattleStop();
        AIController.GetInstance().Stop();
        AIController.GetInstance().MoveToPos(mapID, pos, OnPathEnd);
    }
    // 清理数据
    public void Clear()
    {
        mPathing=false;
        mStopTime=0f;
        for(int i=0;i<mCurrentPoints.Count;i++)
        {
            Transform pointTran=mCurrentPoints[i];
            if(null==pointTran)
                continue;
            pointTran.gameObject.SetActive(false);
            pointTran.gameObject.name="-1";
            
            // The points go back to the cache hidden and renamed "-1", and the Contains check
            // keeps a point from being cached twice.
            if(!mCache.Contains(pointTran))
                mCache.Add(pointTran);
        }
        mCurrentPoints.Clear();
    }

    // -------------- protected function ------------
    // 移动至NPC
    protected void MoveToNPC(ushort mapID,Vector3 pos,CMarkInfo info)
    {
        uint sheetId = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetIDByName(info.sheetName);
        // A mark with no sheet id cannot be talked to, so the player just walks to its position.
        if (sheetId == 0)
        {
            Move2Pos(mapID,pos);
            return;
        }

        FenteDex.Singleton<PathManager>.GetInstance().OnFindWayOnce -=  FindTheWay;
        FenteDex.Singleton<PathManager>.GetInstance().OnFindWayOnce +=  FindTheWay;

        // 注册关闭回调
        AIController.GetInstance().OnMoveArrived = OnPathEnd;
        // 关闭自动挂机 和 寻路
        FenteDex.Singleton<FenteDex.AutoBattleManager>.GetInstance().AutoBattleStop();
        AIController.GetInstance().Stop();
        // The talk action targets the mark's sheet id at its map position.
        AIController.GetInstance().DoAction(mapID, pos, Common.TMoveToWorkType.Talk, sheetId, 0u, -1, 0);
    }

    // -------------- path delegate
    protected void OnPathEnd()
    {
        currentInfo=null;

        Clear();
    }

    protected void FindTheWay(Vector3[] pathPos)
    {
        // An empty or null path empties pathList but leaves any points already drawn.
        if (null == pathPos|| pathPos.Length<1)
        {
            pathList.Clear();
            return;
        }
        pathList.Clear();
        DisposeTheWays(pathPos);
        CreatePoints();
  
    }
    // 生成路径
    protected void DisposeTheWays(Vector3[] pathPos)
    {
        pathList.Clear();
        if(null==pathPos)
            return;
        for (int i = 0; i < pathPos.Length; i++)
        {
            Vector3 tempPosKey = pathPos[i];
            // The first path point is added as it is; each later point is interpolated from the
            // last point added.
            if (i > 0)
            {
                SmoothAdd(tempPosKey);
            }
            else
                pathList.Add(tempPosKey);
        }
    }

    // 平滑添加点
    protected void SmoothAdd(Vector3 targetPos)
    {
        if(null==pathList)
            return;
        if(pathList.Count<1)
        {
            pathList.Add(targetPos);
            return ;
        }

        List<Vector3> posList=ComputePoint(pathList[pathList.Count-1],targetPos);
        for(int i=0;i<posList.Count;i++)
        {
            pathList.Add(posList[i]);
        }
    }

    /// <summary>
    /// The segment is split into whole steps of dis/count ending at targetPos. For example, with
    /// dis 10 and mPointDis 3, count is 3 and the step is about 3.33. A segment no longer than
    /// mPointDis yields only targetPos.
    /// </summary>
    protected List<Vector3> ComputePoint(Vector3 pos,Vector3 targetPos)
    {
        List<Vector3> list=new List<Vector3>();
        float dis=Vector3.Distance(targetPos,pos);
        if(dis<=mPointDis)
        {
            list.Add(targetPos);
            return list;
        }

        // 生成点数
        uint count=(uint)(dis/mPointDis);
        Vector3 dir=Vector3.Normalize(targetPos-pos);
        Vector3 addVec3=dir*(dis/(float)count);

        for(uint i=0;i<count;i++)
        {
            list.Add(pos+addVec3*(i+1));
        }
        list.Add(targetPos);

        return list;
    }
    // 从缓存里获取一个
    protected Transform GetPointTran()
    {
        Transform point=null;// 返回
        // Cached points are reused first, oldest first; a new one is cloned from the template only
        // when the cache is empty.
        if(mCache.Count>0)
        {
            point=mCache[0];
            mCache.RemoveAt(0);
            return point;
        }

        if(null==mTempleteTran)
            return null;
        // A clone is placed under mParentTran with its local transform reset, so SetTranPosByWorld
        // can set its map position directly.
        GameObject tempObj=GameObject.Instantiate(mTempleteTran.gameObject) as GameObject;
        if(null==tempObj)
            return null;
        point=tempObj.transform;
        point.parent=mParentTran ;
        point.localEulerAngles=Vector3.zero;
        point.localScale=Vector3.one;
        point.localPosition=Vector3.zero;
        return point;
    }

    // 生成路标点
    protected void CreatePoints()
    {
        // The previous trail is returned to the cache first, so its points can be reused for this
        // path.
        Clear();

        mPathing=true;
        // mPathing is already true, so OnUpdate still watches for a stop even when no points can
        // be drawn.
        if(null==mAreaPosTool)
            return;
        for (int i = 0; i < pathList.Count; i++)
		{
            Transform tran=GetPointTran();
            // If no point can be made, the trail ends here, shorter than the path.
            if(null==tran)
                return;

            // 设置位置
            tran.name="point"+i;
            tran.gameObject.SetActive(true);
			mAreaPosTool.SetTranPosByWorld(tran,pathList[i]);
            mCurrentPoints.Add(tran);
		}
    }

    // 每帧刷新，主要判断主角移动与否
    public void OnUpdate()
    {
        if((!mPathing)||(null==userTran))
            return ;

        // 移动
        if(userTran.hasChanged)
        {
            // The flag is reset so the next frame only sees new movement; any movement restarts
            // the stop timer.
            userTran.hasChanged=false;
            mStopTime=0;
            return;
        }

        // 没动
        if(mStopTime<m_StopJudgeTime)
        {
            mStopTime+=Time.deltaTime;
            return ;
        }

        // 停止寻路
        Clear();
    }
}
