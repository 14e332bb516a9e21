/*
 * Keeps a list of loaded UI resources keyed by path, each with a reference count. AddResourceInfo
 * raises the count of a path already in the list or adds a new entry at count 1. AddRefCount and
 * CutRefCount adjust the count; CutRefCount returns the entry, and nothing here removes an entry
 * when its count reaches zero, so callers pass it to Remove. Lookups are linear scans that return
 * the first match: by path in GetResourceInfo and Contains, by name in GetTextureInfo and
 * GetAudioClip.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UILoadResource
{
    List<ResourceInfo> mReourceList = new List<ResourceInfo>();

    //增加引用计数
    public void AddRefCount(string path)
    {
        ResourceInfo info = GetResourceInfo(path);
        if (info == null)
            return;

        // Only a path already in the list is counted; an unknown path is ignored.
        info.mRefCount++;
    }
    //减少引用计数
    public ResourceInfo CutRefCount(string path)
    {
        ResourceInfo info = GetResourceInfo(path);
        if (info == null)
            return null;

        // The entry stays in the list at any count until Remove is called.
        info.mRefCount--;

        return info;
    }

    public void Remove(ResourceInfo resInfo)
    {
        if (mReourceList.Contains(resInfo))
        {
            // Each entry actually removed adds 10 to UIResourceManager.mNeedUnloadResouce; an
            // entry not in the list changes nothing.
            UIResourceManager.mNeedUnloadResouce += 10;
            mReourceList.Remove(resInfo);
        }
    }

    //增加资源是否已经加载的记录
    public ResourceInfo AddResourceInfo(string path,string name)
    {
        ResourceInfo info = GetResourceInfo(path);
        if (info != null)
        {
            // A duplicate path counts as one more reference, and the name argument is ignored.
            info.mRefCount++;
            return info;
        }

        info = new ResourceInfo();
        info.mPath = path;
        info.mName = name;
        info.mRefCount = 1;
        mReourceList.Add(info);

        return info;
    }

    public bool AddResourceInfo(ResourceInfo resourceInfo)
    {
        if (resourceInfo == null)
            return false;

        // Refuses a path already in the list and returns false without touching its count. An
        // entry whose mPath is null or empty passes this check and is added, but GetResourceInfo
        // cannot find it.
        ResourceInfo info = GetResourceInfo(resourceInfo.mPath);
        if (info != null)
        {
            return false;
        }

        mReourceList.Add(resourceInfo);

        return true;
    }

    public ResourceInfo GetResourceInfo(string path)
    {
        if (string.IsNullOrEmpty(path))
            return null;
        
        int length = mReourceList.Count;
        for (int i = 0; i < length; i++)
        {
            ResourceInfo resInfo = mReourceList[i];
            // string.Equals is an ordinal, case-sensitive comparison.
            bool bSame = string.Equals(path, resInfo.mPath);
            if (bSame)
                return resInfo;
        }
        return null;
    }

    public bool Contains(string path)
    {
        if (string.IsNullOrEmpty(path))
            return false;

        int length = mReourceList.Count;
        for (int i = 0; i < length; i++)
        {
            ResourceInfo resInfo = mReourceList[i];
            bool bSame = string.Equals(path, resInfo.mPath);
            if (bSame)
                return true;
        }
        return false;
    }

   /// <summary>
   /// 根据名称获得贴图
   /// </summary>
   /// <param name="name"></param>
   /// <returns></returns>
    public ResourceInfo GetTextureInfo(string name)
    {
        if(string.IsNullOrEmpty(name))
            return null;

        int length = mReourceList.Count;
        for (int i = 0; i < length; i++)
        {
            ResourceInfo resInfo = mReourceList[i];
            // Matches on mName, not path, so when several paths share a name the first entry in
            // the list wins.
            bool bSame = string.Equals(name, resInfo.mName);
            if (bSame)
                return resInfo;
        }
        return null;
    }

    public AudioClip GetAudioClip(string name)
    {
        if (string.IsNullOrEmpty(name))
            return null;

        int length = mReourceList.Count;
        for (int i = 0; i < length; i++)
        {
            ResourceInfo resInfo = mReourceList[i];
            bool bSame = string.Equals(name, resInfo.mName);
            // Returns the first name match's clip even when that clip is null; the search does not
            // continue.
            if (bSame)
                return resInfo.mAudioClip;
        }
        return null;
    }
}
