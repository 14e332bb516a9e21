/*
 * Drives one speech bubble over an entity. SetBubbleChat stores the text, the entity's slot, a
 * draw layer and a side offset, then sizes the sprite around the text. UpdatePos is called with a
 * time step; it moves the bubble to the entity's head-bar point in UI space and reduces the life
 * time that GetLiftTime reports. SetActive arms an alpha fade that UpdateButtleActive advances on
 * each call, and a finished fade-out deactivates the object. Remove resets the bubble for reuse,
 * while Destroy removes its game object.
 */
using UnityEngine;
using DataSheet;
using Common;
using GleyMapEditor;

/// <summary>
/// this script is added to bubble chat UI for update pos and EntityPool desposed
/// </summary>
public class UIBubbleChat : MonoBehaviour
{
    /// <summary>
    /// 气泡聊天左边偏移
    /// </summary>
    public Vector3 lOffset = new Vector3(-0.18f, -0.15f, 0);
    /// <summary>
    /// 气泡聊天右边偏移
    /// </summary>
    public Vector3 rOffset = new Vector3(0.18f, -0.15f, 0);
    /// <summary>
    /// 气泡聊天偏移量
    /// </summary>
    public Vector3 offset = Vector3.zero;
    /// <summary>
    /// UI层级名
    /// </summary>
    private const string mUIContentName = "l_text";
    /// <summary>
    /// UI层级名
    /// </summary>
    private const string mUISprName = "s1";
    /// <summary>
    /// UI层级
    /// </summary>
    private int mUILayer;
    /// <summary>
    /// 联接实体槽，非真正槽，为摆摊者槽
    /// </summary>
    private int mSlot = 255;
    /// <summary>
    /// 气泡聊天生命时间
    /// </summary>
    private float liftTime = FenteDex.CBubbleSpeakManager.Bubble_LiftTime;
    /// <summary>
    /// Weight given in SetBubbleChat, -1 until then; it is only read through the Weight property.
    /// </summary>
    private int mWeight = -1;
    /// <summary>
    /// Slot of the followed entity; byte.MaxValue is stored when no entity is given.
    /// </summary>
    private byte mEntitySlot = byte.MaxValue;
    /// <summary>
    /// 气泡聊天类型
    /// </summary>
    private BubbleType m_CurBubbleType = BubbleType.None;
    /// <summary>
    /// UI气泡聊天图
    /// </summary>
    private UISlicedSprite mSprite;
    /// <summary>
    /// 气泡UI文本内容
    /// </summary>
    private NewUIRichLabel mContent;
    /// <summary>
    /// 字符串文本
    /// </summary>
    private string speakContent = string.Empty;
    /// <summary>
    /// Alpha applied to the sprite and the text; a fade-out stops at m_TargetAlpha and a fade-in at
    /// m_TargetShowAlpha.
    /// </summary>
    private float m_CurAlpha = 0f;
    private float m_TargetAlpha = 0f;
    /// <summary>
    /// 目标显示透明度
    /// </summary>
    private float m_TargetShowAlpha = 1.0f;
    /// <summary>
    /// m_StartAlpha marks a fade in progress and m_StartShow its direction, true for a fade-in.
    /// </summary>
    private bool m_StartAlpha = false;
    private bool m_StartShow = false;
    private Camera _mainCamera;
    /// <summary>
    /// Static scratch position shared by all instances; UpdatePos overwrites it before each use.
    /// </summary>
    private static Vector3 TmpPosition = Vector3.zero;
    /// <summary>
    /// UI层级
    /// </summary>
    public int UILayer
    {
        get { return mUILayer; }
    }
    public int Weight
    {
        get { return mWeight; }
    }
    public BubbleType BubbleType
    {
        get { return m_CurBubbleType; }
    }
    // Use this for initialization
    public void Awake()
    {
        // Without the sprite the rest of setup is skipped; InitLayer and Flush also need both
        // sprite and text before they do anything.
        mSprite = ObjectCommon.GetChildUISlicedSprite(this.gameObject,mUISprName);
        if (mSprite == null)
		{
			return ;
		}
        mContent = ObjectCommon.GetChildNewUIRichLabel(this.gameObject, mUIContentName);//聊天文本
        if (mContent != null)
        {
            mContent.text = string.Empty;
        }
        InitLayer();
        Flush();
    }
    /// <summary>
    /// UI层级的初始化
    /// </summary>
    public void InitLayer()
    {
        // 设置其位置层级
        if (mSprite != null && mContent != null)
        {
            // Text draws one depth above the sprite: layer 5 gives sprite depth 5 and text depth
            // 6, and the rich-label helper depth follows the text.
            mSprite.depth = mUILayer;
            mContent.depth = mUILayer + 1;
            mContent.RichLabelAssistDepth = mContent.depth;
        }
    }
    /// <summary>
    /// 刷新聊天气泡
    /// </summary>
    public void Flush()
    {
        // Extra width and height padding come from client settings.
        float boardAdd_w = xyjClient.Setting.BubbleBoardW;
        float boardAdd_h = xyjClient.Setting.BubbleBoardH;
        Vector3 tempWH = Vector3.zero;
        // 气泡的适应
        if (mSprite != null && mContent != null)
        {
            mContent.text = speakContent;
            // 气泡的最小宽度计算
            if (mContent.height + boardAdd_h < mSprite.minHeight)
            {
                boardAdd_h = mSprite.minHeight - mContent.height;
            }
            tempWH.y = (mContent.height + boardAdd_h);
            // Width is the text width plus the left and right borders plus padding.
            tempWH.x = (mContent.width + mSprite.border.x + mSprite.border.z + boardAdd_w);
            mSprite.SetDimensions((int)tempWH.x, (int)tempWH.y);
            if (mContent.transform != null && mSprite.transform != null)
            {
               Vector3 tempvec3 = mContent.transform.localPosition;
                // Text sits half the vertical padding below the sprite's origin.
                tempvec3.y = mSprite.transform.localPosition.y - boardAdd_h * 0.5f;
                // Right-hand types place the text's left edge after the left border plus half the
                // padding; other types end the text before the right border by subtracting its
                // width.
                if (m_CurBubbleType == BubbleType.MRBubble
                    || m_CurBubbleType == BubbleType.PRBubble)
                {
                    tempvec3.x = mSprite.transform.localPosition.x + mSprite.border.x + boardAdd_w * 0.5f;
                }
                else
                {
                    tempvec3.x = mSprite.transform.localPosition.x - mSprite.border.z - boardAdd_w * 0.5f - mContent.width;
                }
                mContent.transform.localPosition = tempvec3;
            }
        }
    }
    /// <summary>
    /// 更新气泡位置
    /// </summary>
    /// <param name="time"></param>
    public void UpdatePos(float time)
    {
        // Without the UI camera the call returns before the life time is reduced.
        if (UICamera.mainCamera == null)
        {
            return;
        }
        FenteDex.EntityCL tmpentity = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetEntity(mEntitySlot);
        if (tmpentity != null)
        {
            if (_mainCamera == null)
            {
                // Camera.main is looked up once and then cached.
                _mainCamera = Camera.main;
            }
            TmpPosition = tmpentity.GetHeadBarPosNow(_mainCamera);
            // The head-bar screen point becomes a UI world point plus the side offset, with z
            // flattened to 0.
            TmpPosition = UICamera.mainCamera.ScreenToWorldPoint(TmpPosition) + offset;
            TmpPosition.z = 0;
            transform.position = TmpPosition;
        }
        // Life time drops even when the entity is not found, so a bubble without an entity still
        // runs out.
        liftTime -= time;
    }
    /// <summary>
    /// 实例化新的气泡聊天
    /// </summary>
    /// <param name="entity"></param>
    /// <param name="content"></param>
    /// <param name="layer"></param>
    /// <param name="type"></param>
    /// <param name="weight"></param>
    public void SetBubbleChat(FenteDex.EntityCL entity, string content, int layer, BubbleType type, int weight = 0)
    {
        // A null entity stores byte.MaxValue here and leaves mSlot unchanged.
        mEntitySlot = (entity != null ? entity.GetSlot() : byte.MaxValue);
        m_CurBubbleType = type;
        speakContent = content;
        mUILayer = layer;
        mWeight = weight;
        liftTime = FenteDex.CBubbleSpeakManager.Bubble_LiftTime;
        // Left types take lOffset and right types take rOffset; any other type keeps the previous
        // offset.
        if (type == BubbleType.MLBubble
            || type == BubbleType.PLBubble)
        {
            offset = lOffset;
        }
        else if (type == BubbleType.MRBubble
                 || type == BubbleType.PRBubble)
        {
            offset = rOffset;
        }
        if (entity != null)
        {
            mSlot = entity.GetSlot();
        }
        InitLayer();
        Flush();
    }

    public int GetEntitySlot()
    {
        return mSlot;
    }

    /// <summary>
    /// 设置聊天气泡的显示和隐藏
    /// </summary>
    /// <param name="active"></param>
    public bool SetActive(bool active)
    {
        // Showing activates the object at once with alpha 0 and then fades it in; hiding only
        // starts a fade-out, and the object is deactivated when the fade ends.
        if (active)
        {
            SetActiveAtOnce(active);
        }
        m_StartAlpha = true;
        m_StartShow = active;
        return true;
    }
    /// <summary>
    /// 是否立刻执行显示隐藏的动作, 气泡聊天框的消失
    /// </summary>
    /// <param name="active"></param>
    public bool SetActiveAtOnce(bool active)
    {
        // Returns false when the game object is gone.
        if (gameObject == null)
        {
            return false;
        }
        if (active)
        {
            m_CurAlpha = 0;
            SetAlpha();
        }
        gameObject.SetActive(active);
        return true;
    }
    public float GetLiftTime()
    {
        return liftTime;
    }
    private void OnDestroy()
    {
        mEntitySlot = byte.MaxValue;
        m_CurBubbleType = BubbleType.None;
        speakContent = string.Empty;
        mSprite = null;
        mContent = null;
    }
    public bool Destroy()
    {
        if (gameObject != null)
        {
            Destroy(gameObject);
        }
        return true;
    }

    /// <summary>
    /// Starts a fade-out and resets the slot, text, layer and life time; the type, weight and
    /// offset are kept.
    /// </summary>
    public bool Remove()
    {
        SetActive(false);
        mEntitySlot = byte.MaxValue;
        speakContent = string.Empty;
        mUILayer = 0;
        mSlot = 255;
        liftTime = FenteDex.CBubbleSpeakManager.Bubble_LiftTime;
        return true;
    }
    public void UpdateButtleActive()
    {
        if (!m_StartAlpha)
        {
            return;
        }
        if (m_StartShow)
        {
            // Alpha changes by the speed setting times the frame time: at speed 2 and 0.05 seconds
            // a frame it rises 0.1 per call and reaches 1 after 10 calls.
            m_CurAlpha += xyjClient.Setting.MonsterBubbleAlphaChangeSpd * Time.deltaTime;
            if (m_CurAlpha > m_TargetShowAlpha)
            {
                m_CurAlpha = m_TargetShowAlpha;
                m_StartAlpha = false;
            }
        }
        else
        {
            m_CurAlpha -= xyjClient.Setting.MonsterBubbleAlphaChangeSpd * Time.deltaTime;
            // Once alpha is below the target it is clamped, the fade stops and the object is
            // hidden.
            if (m_CurAlpha < m_TargetAlpha)
            {
                m_CurAlpha = m_TargetAlpha;
                m_StartAlpha = false;
                SetActiveAtOnce(false);
            }
        }
        SetAlpha();
    }
    /// <summary>
    /// 气泡聊天的透明设置
    /// </summary>
    private void SetAlpha()
    {
        if (mSprite != null)
        {
            mSprite.alpha = m_CurAlpha;
        }
        if (mContent != null)
        {
            mContent.alpha = m_CurAlpha;
        }
    }
}
