using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pool of the label nodes rich labels are built from (UseRichNodePool turns pooling on); the
/// nodes are made ahead, while a scene loads, and kept inactive under one object.
/// </summary>
public class RichLabelNodePool
{
    public static bool UseRichNodePool = false;

    private static RichLabelNodePool mInstance = null;

    public static RichLabelNodePool instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new RichLabelNodePool();
            }
            return mInstance;
        }
    }

    private GameObject mRoot = null;
    private readonly Stack<GameObject> mFree = new Stack<GameObject>();

    /// <summary>Makes nodes until count are free (while loading a scene, so none is made later).</summary>
    public void PreloadNode(int count)
    {
        if (mRoot == null)
        {
            mRoot = new GameObject("RichLabelNodePool");
            Object.DontDestroyOnLoad(mRoot);
            mRoot.SetActive(false);
        }
        while (mFree.Count < count)
        {
            GameObject node = new GameObject("rich_node");
            node.transform.parent = mRoot.transform;
            node.AddComponent<UILabel>();
            mFree.Push(node);
        }
    }
}
