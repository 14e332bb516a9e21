/*
 * Multiplier-reel cell that shows a SlotMachineItemTimes value as a tens-digit sprite, a
 * single-digit sprite and a fixed multiplier sprite. Init takes the node's index and renames the
 * GameObject to it. GetWidth adds up each sprite's width times its x scale.
 */
using UnityEngine;
using FenteDex;


public class TimesItem : CycleListItem
{
    UISprite m_TenSprite;
    UISprite m_SingleSprite;
    UISprite m_TimesSprite;
    void Awake()
    {
        m_TenSprite = ObjectCommon.GetChildUISprite(gameObject, "ten");
        m_SingleSprite = ObjectCommon.GetChildUISprite(gameObject, "single");
        m_TimesSprite = ObjectCommon.GetChildUISprite(gameObject, "bei");
    }

    public override void Init(ItemNode node)
    {
        if (node == null)
        {
            return;
        }
        // The index is taken before the data check, so a node without multiplier data still sets
        // the cell's index.
        m_Index = node.m_Index;

        SlotMachineItemTimes item = node.m_Data as SlotMachineItemTimes;
        if (item == null)
        {
            return;
        }

        int times = item.mTimes;
        SetTimes(times);

        if (gameObject != null)
        {
            gameObject.name = m_Index.ToString();
        }
    }

    public override float GetWidth()
    {
        float width = 0;

        // The tens sprite counts toward the width even when SetTimes has hidden it.
        if (m_TenSprite != null && m_TenSprite.transform != null)
        {
            width += m_TenSprite.width * m_TenSprite.transform.localScale.x;
        }

        if (m_SingleSprite != null && m_SingleSprite.transform != null)
        {
            width += m_SingleSprite.width * m_SingleSprite.transform.localScale.x;
        }

        if (m_TimesSprite != null && m_TimesSprite.transform != null)
        {
            width += m_TimesSprite.width * m_TimesSprite.transform.localScale.x;
        }

        return width;
    }

    void OnDestroy()
    {
        Clear();

        m_TenSprite = null;
        m_SingleSprite = null;
        m_TimesSprite = null;
    }

    /// <summary>
    /// The tens sprite is hidden for values up to 9, and a digit of 1 uses sprite name 11. For
    /// example, 12 shows tens 11 and single 2, 20 shows tens 2 and single 0, and 7 hides the tens
    /// sprite and shows single 7. When the tens digit is 0 the tens sprite keeps its old name but
    /// is hidden.
    /// </summary>
    void SetTimes(int times)
    {
        bool b = times <= 9;
        int ten = times / 10;
        int sigle = times % 10;

        if (m_TenSprite != null)
        {
            NGUITools.SetActiveSelf(m_TenSprite.gameObject, !b);
            if (ten > 0)
            {
                ten = ten == 1 ? 11 : ten;
                m_TenSprite.spriteName = ten.ToString();
            }
        }

        if (m_SingleSprite != null)
        {
            sigle = sigle == 1 ? 11 : sigle;
            m_SingleSprite.spriteName = sigle.ToString();
        }
    }
}
