/*
 * Loads an NPC model by its sheet name through CAvatarManager, attaches it under this object when
 * the load callback fires, and plays an animation on it. Only one model is held, because each load
 * first clears the previous one and the pending animation name. PlayAnim called while loading only
 * stores the name, and LoadResourceComplete plays it once the model is attached.
 */
using UnityEngine;
using FenteDex;
using T3Sheets;
using Common;

/**
 * 野外BOSS活动中新手引导的界面中君莫凝脚的动态加载。
 * 由于SheetData中有动画文件名的信息，使用动态加载方式，将模型与动画结合。
 * */
public class DynamicLoadGameObj : MonoBehaviour
{
    //当前模型物体
    private GameObject m_Object;
    //模型物体的Animation
    private Animation m_Anim;
    //当前播放的动画名称
    private string m_CurPlayAnimName;
    //是否正在加载的开关
    private bool m_LoadFlag = false;

    /**
     * 获取模型物体的Animation组件
     * */
    private Animation Anim
    {
        get
        {
            if (m_Anim != null)
                return m_Anim;
            if (m_Object == null)
                return null;
            // The component is cached after the first lookup; Clear drops the cache so that a new
            // model's component is fetched.
            m_Anim = m_Object.GetComponent<Animation>();
            return m_Anim;
        }
    }

    /**
     * 加载NPC的模型物体，只需提供的NPC的Excel表名字即可。
     * */
    public void LoadGameObj(string npc_sheet)
    {
        if (string.IsNullOrEmpty(npc_sheet))
            return;
        // Releases the previous NPC and resets the stored animation name, so an animation
        // requested before this call is not played on the new model.
        Clear();

        uint sheetId = SheetManager.Singleton.GetSheetIDByName(npc_sheet);
        m_LoadFlag = true;
        CAvatarManager.Singleton.CreateNpcAvatar(sheetId);
        // The shared completion callback on CAvatarManager is pointed at this object's
        // LoadResourceComplete.
        CAvatarManager.Singleton.mCallBack = LoadResourceComplete;
    }

    /**
     * 资源加载完成的回调函数
     * */
    public void LoadResourceComplete()
    {
        m_LoadFlag = false;
        NPCEntity ent = CAvatarManager.Singleton.GetNpcEntity();
        if (ent != null && ent.GetInstance() != null)
        {
            m_Object = ent.GetInstance().InstanceObject;
        }
        if (m_Object != null)
        {
            m_Object.SetActive(true);
            // The model is parented and given an identity local transform, so it sits at this
            // object's origin at unit scale.
            m_Object.transform.parent = transform;
            m_Object.transform.localPosition = Vector3.zero;
            m_Object.transform.localScale = Vector3.one;
            m_Object.transform.localRotation = Quaternion.identity;
            PlayAnim(m_CurPlayAnimName);
        }
    }

    /**
     * 清除功能，将该物体的各个状态值归位
     * */
    private void Clear()
    {
        m_Anim = null;
        m_CurPlayAnimName = null;
        m_LoadFlag = false;
        CAvatarManager.Singleton.ClearNpc();
        m_Object = null;
    }

    /**
     * 播放动画功能
     * */
    public void PlayAnim(string animName, WrapMode wrapMode = WrapMode.Once)
    {
        if (string.IsNullOrEmpty(animName))
            return;

        // The name is recorded before the Animation check, so a request made while the model is
        // loading is kept and played when loading completes.
        m_CurPlayAnimName = animName;
        if (Anim == null)
            return;
        AnimationState state = Anim[animName];
        if (state != null)
        {
            state.wrapMode = wrapMode;
        }

        // Stopping before Play restarts the clip from its beginning even when it is already
        // playing.
        Anim.Stop();
        Anim.Play(animName);
    }


    /**
     * 获取是否处于正在加载的标志
     * */
    public bool IsLoad()
    {
        return m_LoadFlag;
    }

    /**
     * 判断是否有模型物体的标志
     * */
    public bool HasObj()
    {
        return m_Object != null;
    }

    public void SetLayer(string layerName)
    {
        if (m_Object == null || string.IsNullOrEmpty(layerName))
            return;
        int layer = LayerMask.NameToLayer(layerName);
        // The layer is applied to the model and all of its children.
        ObjectCommon.SetObjectAndChildrenLayer(m_Object, layer);
    }

    void OnDestroy()
    {
        Clear();
    }
}
