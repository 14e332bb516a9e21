/*
 * Converts between world positions and local positions on the area map sprite. ComputeTransMatrix
 * must run for each map before any conversion: it reads the map's scene size and UI scale, picks a
 * rotation of 45, -45 or 0 degrees from the map's camera type, builds the rotation and its
 * inverse, and sets the zoom as sprite size over scene size. World-to-local goes through the scene
 * manager's show point, then centring, an axis swap, the zoom, the rotation and the UI scale;
 * Local-to-world undoes these steps in reverse order.
 */
using UnityEngine;

/// <summary>
/// 地图位置转换
/// </summary>
public class UIAreaMapPosTool
{
    protected float mMapSpriteSize=548f;
    protected float mCurrentZoom=4.28f;// 当前缩放 548/128
    protected float mMapOriSize=128f;
    private float mMapRotationAngle=0;
    protected float mScale=1.4545455f;
    protected Vector2 mTransMatrixX;// 3d到2d坐标变换矩阵
    protected Vector2 mTransMatrixY;
    protected Vector2 mReTransMatrixX;// 反变换矩阵
    protected Vector2 mReTransMatrixY;
    protected float mDirChange;// 方向变化值
    /// <summary>
    /// A public preset position that is not read by any method shown here.
    /// </summary>
    public Vector3 mTempPos=new Vector3(71,97,0);// 主角设置

    public float MapSpriteSize
    {
        get {
            return mMapSpriteSize;
        }
    }

    public float CurrentZoom
    {
        get {
            return mCurrentZoom;
        }
    }

    public float MapOriSize
    {
        get {
            return mMapOriSize;
        }
    }

    public float dirChange
    {
        get { 
                return mDirChange;
            }
    }

    // -------- public function--------
    public void Init(float mapSpriteSize)
    {
        mMapSpriteSize=mapSpriteSize;
    }
    // 计算转化矩阵参数
    public void ComputeTransMatrix(CMapMarkInfo mapInfo)
    {
        if(null==mapInfo)
            return;
        // 地图缩放比例
        mMapOriSize=(float)mapInfo.sceneSize;
        // 地图矫正值
        mScale=(float)mapInfo.uiScale;

        // 地图类型
        ZentaRix.PBEMapCameraType type= FenteDex.Singleton<FenteDex.CMapManager>.GetInstance().GetSceneMapType(mapInfo.id);
        switch(type)
        {
            case ZentaRix.PBEMapCameraType.LeftTop:mMapRotationAngle=45;break;
            case ZentaRix.PBEMapCameraType.RightTop:mMapRotationAngle=-45;break;
            default:mMapRotationAngle=0;break;
        }

        // For example, a LeftTop map gives 180 + 45 = 225, and a map with no rotation gives 180.
        mDirChange=180+mMapRotationAngle;// 计算方向变化值
        //  计算转化矩阵
        float sina=Mathf.Sin(mMapRotationAngle/180*Mathf.PI);
        float cosa=Mathf.Cos(mMapRotationAngle/180*Mathf.PI);
        mTransMatrixX.Set(cosa,sina);
        mTransMatrixY.Set(-sina,cosa);

        sina=Mathf.Sin(-mMapRotationAngle/180*Mathf.PI);
        cosa=Mathf.Cos(-mMapRotationAngle/180*Mathf.PI);
        mReTransMatrixX.Set(cosa,sina);
        mReTransMatrixY.Set(-sina,cosa);

        // 计算缩放值
        mCurrentZoom=mMapSpriteSize/mMapOriSize;
        // Rotated maps get a smaller zoom; for example, 548 / 128 is about 4.28, and dividing by
        // 1.4 gives about 3.06.
        if((mMapRotationAngle==45)||(mMapRotationAngle==-45))
        {
            mCurrentZoom/=1.4f;
        }
    }
    // 世界坐标转化局部坐标
    public void SetTranPosByWorld(Transform tran,Vector3 worldPos)
    { 
        if(null==tran)
            return;

        Vector3 pos=new Vector3();
        ComputeWorld2LocalPos(ref pos,worldPos);
        pos.z=0;
        tran.localPosition= pos;
    }

    public void ComputeWorld2LocalPos(ref Vector3 localPosition,Vector3 pos)
    {
        // 大世界
        Vector3 localMapPos=FenteDex.SceneManager.GetInstance().GetScene2ShowPoint(pos);
        // 中间位置复归
        localMapPos.x-=MapOriSize/2;
        localMapPos.z-=MapOriSize/2;

        // 再变换位置
        localPosition.x=localMapPos.z*CurrentZoom;
        localPosition.y=-localMapPos.x*CurrentZoom;

        // 坐标变换
        Vector2 transPos=new Vector2(localPosition.x*mTransMatrixX.x+localPosition.y*mTransMatrixX.y,localPosition.x*mTransMatrixY.x+localPosition.y*mTransMatrixY.y);
        localPosition.x=transPos.x*mScale;
        localPosition.y=transPos.y*mScale;
        localPosition.z=0;
        return;
    }
    // 局部坐标返回世界坐标
    public void ComputeLocal2WorldPos(ref Vector3 pos, Vector3 localPos)
    {
        // 坐标变换
        Vector3 transPos = new Vector3(localPos.x * mReTransMatrixX.x + localPos.y * mReTransMatrixX.y, localPos.x * mReTransMatrixY.x + localPos.y * mReTransMatrixY.y, 0);
        // 缩放
        float tempX = MapOriSize / 2 - transPos.y / mScale/ CurrentZoom;
        float tempZ = MapOriSize / 2 + transPos.x / mScale / CurrentZoom;
        pos.Set(tempX, 0, tempZ);

        // 大世界
        pos = FenteDex.SceneManager.GetInstance().GetShowPoint2Scene(pos);
    }

    public static Vector3 BigWorld2LocalPos(float x, float y)
    {
        // The cast applies before the multiply, so any fraction is dropped; for example, x = 5.7
        // gives 5000, and shifting right by 4 gives 312.
        int X = (int)x * 1000;
        int Y = (int)y * 1000;

        ushort ux = (ushort)(X >> 4);
        ushort uy = (ushort)(Y >> 4);
        Vector3 pos = FenteDex.CharacterEntity.GetSkillPosition(ux, uy);
        return pos;
    }

}
