/*
 * Plays frame-animation effects on UI transforms and removes them when their lifetime ends. Each
 * request rents a FrameFxInfo from a pool. If the FrameFx resource already sits under
 * UIResourceManager's object it plays at once. Otherwise the request waits while a single load per
 * effect name runs, and OnLoadAnFx plays every waiting request for that name. Played entries stay
 * in fxToRemove until OnUpdate sees them expire and destroys their object; waiting entries that
 * expire before loading are dropped.
 */
using System.Collections.Generic;
using UnityEngine;
using FenteDex;



public class UIFrameFxManager : Singleton<UIFrameFxManager>
{
    /// <summary>
    /// Per-request record holding the effect name, mount transform, offset, start and expiry times,
    /// and the spawned object once played.
    /// </summary>
    private class FrameFxInfo : System.IDisposable, IPooledObjSupporter
    {
        public string mFxName;
        public Transform mMounter;
        public float mStartTime = 0.0f;
        public float mOutTime = 0.0f;
        public Vector3 mOffset = Vector3.zero;
        public GameObject fx = null;

        public FrameFxInfo()
        {
            Reset();
        }
        public FrameFxInfo(string fxName, Transform mounter, float lifeMax)
        {
            mFxName = fxName;
            mMounter = mounter;
            mStartTime = Time.time;
            // A lifeMax of -1 means no expiry; otherwise expiry is start plus lifetime. For
            // example, a start at 10.0 with lifeMax 2 gives 12.0.
            if (lifeMax == -1.0f)
            {
                mOutTime = -1.0f;
            }
            else
            {
                mOutTime = mStartTime + lifeMax;
            }
        }
        public void SetInfo(string fxName, Transform mounter, float lifeMax, Vector3 offset)
        {
            mFxName = fxName;
            mMounter = mounter;
            mStartTime = Time.time;
            mOffset = offset;
            if (lifeMax == -1.0f)
            {
                mOutTime = -1.0f;
            }
            else
            {
                mOutTime  = mStartTime + lifeMax;
            }
        }
        public bool IsOutTime()
        {
            if (mOutTime == -1.0f)
            {
                return false;
            }
            float cur = Time.time;

            // An entry counts as expired once Time.time reaches mOutTime. Entries with -1 never
            // expire, so OnUpdate never destroys them.
            if (cur < mOutTime)
            {
                return false;
            }

            return true;
        }
        public void Reset()
        {
            mFxName = string.Empty;
            mMounter = null;
            mStartTime = 0.0f;
            mOutTime = 0.0f;
            fx = null;
        }
        public void Dispose()
        {

        }
    }
    //Object池
    private ObjectPool fxInfoPool = new ObjectPool();
    //等待加载的fx
    private List<FrameFxInfo> fxWaitingResource = new List<FrameFxInfo>();
    //正在加载的资源
    private List<string> resourceLoading = new List<string>();
    //加载完成要删除的
    private List<FrameFxInfo> fxToRemove = new List<FrameFxInfo>();
    
	public  UIFrameFxManager()
    {
        Init();
	}

    private void Init()
    {
        // This fills the pool with FrameFxInfo instances; OnUpdate later hands entries back by
        // their hash code.
        fxInfoPool.Initialize(typeof(FrameFxInfo), null, 16, 1024);
    }

    //为父节点添加fx
    public void AttachFxOnGameObject(string fxName, Transform parent, float lifeMax, Vector3 offset)
    {
        FrameFx _frameFx = GetLoadedResource(fxName);

        // If the rent fails, the request is dropped without playing.
        FrameFxInfo _frameFxInfo = fxInfoPool.RentObject() as FrameFxInfo;
        if (_frameFxInfo != null)
        {
            _frameFxInfo.SetInfo (fxName, parent, lifeMax, offset);
        }
        else
        {
            return;
        }

		if (_frameFx == null)
        {
            fxWaitingResource.Add(_frameFxInfo);
            // A request for a name that is already loading only joins the waiting list, so one
            // load serves all such requests.
            if (resourceLoading.Count > 0 && resourceLoading.Contains(fxName))
            {
                return;
            }

            resourceLoading.Add(fxName);
            UIResourceManager.instance.GetResource<FrameFx>(fxName, OnLoadAnFx);
        }
        else
        {
            PlayAFx(_frameFx, _frameFxInfo);
            fxToRemove.Add(_frameFxInfo);
        }
    }
    //为窗口/Window添加fx
    public void AttachFxOnWindow(string fxName, string windowName, float lifeMax, Vector3 offset)
    {
        GameUIPanelBase window = GameUIManager.instance.GetWindow(windowName);
        if (window != null)
        {
            GameObject goWindow = ObjectCommon.GetChild(window.gameObject, "Anchor/Window", false);
            if (goWindow != null)
            {
				AttachFxOnGameObject(fxName, goWindow.transform, lifeMax, offset);
            }
        }
    }
    //为atlas上的icon添加fx
    public void AttachATLFxOnGameObject(string fxName, string takeName, Transform parent, float lifeMax, Vector3 offset)
    {
        
    }
    //更新
    public void OnUpdate()
    {
        if (fxToRemove.Count > 0)
        {
            // i advances only when nothing was removed, because removing an entry shifts the next
            // one into slot i.
            for (int i = 0 ; i < fxToRemove.Count;)
            {
                FrameFxInfo info = fxToRemove[i];
                //是否销毁
                if (info.IsOutTime())
                {
                    if (info.fx != null)
                    {
                        GameObject.Destroy(info.fx);
                        info.fx = null;
                        // An entry goes back to the pool here only if an effect object had been
                        // created for it.
                        fxInfoPool.GiveBackObject(info.GetHashCode());
                        //回收
                    }
                    fxToRemove.Remove(info);
                }
                else
                {
                    ++i;
                }
            }
        }
        //每帧检测有没有要删除的
        if (fxWaitingResource.Count > 0)
        {
            for (int i = 0; i < fxWaitingResource.Count; )
            {
                FrameFxInfo info = fxWaitingResource[i];
                if (info.IsOutTime())
                {//如果在等待资源的过程中消亡

                    // Dropping the name from resourceLoading means a later request for the same
                    // effect starts a fresh load.
                    if (resourceLoading.Contains(info.mFxName))
                    {//清除加载队列
                        resourceLoading.Remove(info.mFxName);
                    }
                    fxWaitingResource.Remove(info);
                    //回收
                    fxInfoPool.GiveBackObject(info.GetHashCode());
                }
                else
                {
                    ++i;
                }
            }
        }
    }

    //通过名称找到已加载完成的资源
    private FrameFx GetLoadedResource(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }

        if (UIResourceManager.instance != null)
        {
            // A resource counts as loaded when a child with exactly that name exists under
            // UIResourceManager's object.
            GameObject go = ObjectCommon.GetChild(UIResourceManager.instance.gameObject, name, false);
			if (go == null)
			{
				return null;
			}
            return go.GetComponent<FrameFx>();
        }
        return null;
    }
    private void OnLoadAnFx(WWWLoaderBatch loaderBatch)
    {
        if (loaderBatch != null
            && null != loaderBatch.MainLoader
            && string.IsNullOrEmpty(loaderBatch.MainLoader.GetError()))
		{
            // The loader's url is the key, so waiting requests match only when their mFxName
            // equals it. If a load fails or the resource is not found, its requests keep waiting
            // until they expire.
            string name = loaderBatch.MainLoader.url;
            FrameFx frameFx = GetLoadedResource(name);
            if (string.IsNullOrEmpty(name) || frameFx == null)
            {
                return ;
            }

            if (resourceLoading.Contains(name))
            {
                resourceLoading.Remove(name);
            }

            //看看等待资源里有没有
            for (int i = 0; i < fxWaitingResource.Count; )
            {
                FrameFxInfo info = fxWaitingResource[i];
                if (info.mFxName == name)
                {
                    fxWaitingResource.Remove(info);
                    PlayAFx(frameFx, info);
                    fxToRemove.Add(info);
                }
                else
                {
                    ++i;
                }
            }
        }
    }

    private void PlayAFx(FrameFx resource, FrameFxInfo info)
    {
        if (resource == null || info == null)
        {
            return;
        }

        //step 1 实例化
        resource.SetParent(info.mMounter);
        // The mount transform is handed to the resource before CreateAFx is called. The returned
        // sprite is then moved to the request's offset and given the resource's frame interval.
        UIExFrameASprite sprite = resource.CreateAFx();
		if(sprite != null && sprite.gameObject != null)
		{
			sprite.transform.localPosition = info.mOffset;
		}
		if (sprite != null)
        {
            // Storing the object lets OnUpdate destroy it on expiry; if no sprite was created, fx
            // stays null.
            info.fx = sprite.gameObject;
            sprite.SetIntervalSec(resource.interSec);
            sprite.Play();
        }        
    }
    //获取物体的路径部分
    private string GetFxPath(string fxName)
    {

        return string.Empty;
    }

    //为Atlas生成一个take节点
    private GameObject CreateAMTakeFx(string takeName)
    {
        return null;
    }
    //获取GameObject完整路径
    private string GetGameObjectFullPath(GameObject obj)
    {
        if (obj == null)
        {
            return string.Empty;
        }

        Transform parent = obj.transform.parent;
        string path = string.Empty;
        string format = "{0}/{1}";
        // The path is built from the nearest parent outward. For a -> b -> c, path becomes "b/",
        // then "a/b/", and the result is "/a/b/c".
        while (parent != null)
        {
            path = string.Format(format, parent.name, path);
            parent = parent.parent;
        }
        path = "/" + path + obj.name;
        return path;
    }


   
}
