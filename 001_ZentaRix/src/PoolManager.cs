using UnityEngine;

/// <summary>
/// The object pools of skill projectiles and scene effects. Clearing the cache starts an unload of
/// the assets nothing uses any more; scene loading follows its progress.
/// </summary>
public class PoolManager : MonoBehaviour
{
    public static PoolManager Instance = null;

    private AsyncOperation mUnLoadAsync = null;

    private void Awake()
    {
        Instance = this;
    }

    public void Init()
    {
        mUnLoadAsync = null;
    }

    /// <summary>
    /// Starts unloading unused assets. The pools keep no objects of their own between scenes, so
    /// dropping the cached objects (dropCached) leaves nothing else to free.
    /// </summary>
    public void ClearAllCache(bool dropCached)
    {
        mUnLoadAsync = Resources.UnloadUnusedAssets();
    }

    public AsyncOperation GetUnLoadAsyc()
    {
        return mUnLoadAsync;
    }

    public void UnRegisterUnLoadAssetsComplete()
    {
        mUnLoadAsync = null;
    }
}
