using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One entry of a ring of list data (the slot machine reels): its index in the ring, its data and
/// the next entry. The last entry's m_Next is the first one.
/// </summary>
public class ItemNode
{
    public int m_Index;
    public object m_Data;
    public ItemNode m_Next;

    /// <summary>
    /// How many entries the ring holds, following m_Next until it comes back here or ends.
    /// </summary>
    public int GetNodeListLength()
    {
        int count = 1;
        ItemNode node = m_Next;
        while (node != null && node != this)
        {
            ++count;
            node = node.m_Next;
        }
        return count;
    }
}

/// <summary>
/// A cell of a UICycleList showing one ItemNode.
/// </summary>
public abstract class CycleListItem : MonoBehaviour
{
    // Ring index of the node this cell shows.
    public int m_Index;

    public abstract void Init(ItemNode node);

    /// <summary>
    /// The cell no longer shows a node.
    /// </summary>
    public virtual void Clear()
    {
        m_Index = -1;
    }

    public virtual float GetWidth()
    {
        return 0f;
    }
}

/// <summary>
/// A horizontal reel over a ring of ItemNodes: one cell per node, cloned from the list object's
/// first child, spaced offset apart. The reel position m_Pos says which node sits at x = 0: node k
/// is there when m_Pos is k * offset; cells wrap around the ring. SetMove starts a spin,
/// StartCheck makes it run its laps and slow down to rest on a node, StarMove advances it one frame.
/// </summary>
public class UICycleList : MonoBehaviour
{
    // Slowest speed while slowing down, in cells per second, so the reel always arrives.
    private const float C_MIN_SPEED = 0.3f;

    private List<CycleListItem> m_Items = new List<CycleListItem>();
    private GameObject m_Template;
    private float m_Offset;
    private float m_Pos;
    // Cells per second.
    private float m_Speed;
    private int m_Cycle;
    private bool m_Moving;
    private bool m_Stopping;
    private float m_StopDistance;
    private float m_StopLeft;
    // Ring index of the node the reel comes to rest on.
    private int m_StopIndex;

    /// <summary>
    /// Makes one cell of type T for every node of the ring that starts at head.
    /// </summary>
    public void AddItem<T>(ItemNode head, float offset) where T : CycleListItem
    {
        if (head == null)
            return;
        if (m_Template == null && transform.childCount > 0)
        {
            m_Template = transform.GetChild(0).gameObject;
            NGUITools.SetActiveSelf(m_Template, false);
        }
        m_Offset = offset;
        int count = head.GetNodeListLength();
        ItemNode node = head;
        for (int i = 0; i < count && node != null; ++i)
        {
            GameObject go = m_Template != null ? NGUITools.AddChild(gameObject, m_Template) : NGUITools.AddChild(gameObject);
            NGUITools.SetActiveSelf(go, true);
            T item = go.GetComponent<T>();
            if (item == null)
                item = go.AddComponent<T>();
            item.Init(node);
            m_Items.Add(item);
            node = node.m_Next;
        }
        if (m_Offset <= 0f && m_Items.Count > 0)
            m_Offset = m_Items[0].GetWidth();
        m_Pos = 0f;
        Layout();
    }

    /// <summary>
    /// Removes the cells and stops the reel.
    /// </summary>
    public void Clear()
    {
        for (int i = 0; i < m_Items.Count; ++i)
        {
            if (m_Items[i] != null)
                Destroy(m_Items[i].gameObject);
        }
        m_Items.Clear();
        m_Pos = 0f;
        m_Moving = false;
        m_Stopping = false;
    }

    /// <summary>
    /// Starts spinning at speed cells per second. After StartCheck the reel runs cycle more whole
    /// laps before it rests. isShow is the idle spin, which runs until told otherwise.
    /// </summary>
    public void SetMove(float speed, float offset, int cycle, bool isShow = false)
    {
        if (offset > 0f)
            m_Offset = offset;
        m_Speed = speed;
        m_Cycle = cycle < 0 ? 0 : cycle;
        m_Moving = m_Items.Count > 0 && m_Offset > 0f && speed > 0f;
        m_Stopping = false;
    }

    /// <summary>
    /// Begins slowing down so that the node before stopIndex rests at x = 0, which leaves the node
    /// stopIndex next to it (the same convention as SoftResetPosition's callers).
    /// </summary>
    public void StartCheck(int stopIndex)
    {
        int count = m_Items.Count;
        if (!m_Moving || count == 0)
            return;
        int target = ((stopIndex - 1) % count + count) % count;
        float ringLength = count * m_Offset;
        float distance = Mod(target * m_Offset - m_Pos, ringLength) + m_Cycle * ringLength;
        m_Stopping = true;
        m_StopIndex = target;
        m_StopDistance = distance;
        m_StopLeft = distance;
    }

    /// <summary>
    /// Advances the reel by one frame. Returns whether it is still moving.
    /// </summary>
    public bool StarMove()
    {
        if (!m_Moving)
            return false;
        float step = m_Speed * m_Offset * Time.deltaTime;
        if (m_Stopping)
        {
            // Speed falls in proportion to the distance left, down to C_MIN_SPEED.
            float speed = m_StopDistance > 0f ? m_Speed * m_StopLeft / m_StopDistance : 0f;
            if (speed < C_MIN_SPEED)
                speed = C_MIN_SPEED;
            step = speed * m_Offset * Time.deltaTime;
            if (step >= m_StopLeft)
            {
                // Rest exactly on the node: the steps summed in floats would miss it a little.
                m_Moving = false;
                m_Stopping = false;
                m_StopLeft = 0f;
                m_Pos = m_StopIndex * m_Offset;
                Layout();
                return false;
            }
            m_StopLeft -= step;
        }
        m_Pos += step;
        Layout();
        return m_Moving;
    }

    /// <summary>
    /// Stops the reel with node index at x = 0. False when the reel has no such node.
    /// </summary>
    public bool SoftResetPosition(int index)
    {
        if (index < 0 || index >= m_Items.Count || m_Offset <= 0f)
            return false;
        m_Moving = false;
        m_Stopping = false;
        m_Pos = index * m_Offset;
        Layout();
        return true;
    }

    /// <summary>
    /// Shows the ring from node onwards in the existing cells and stops with node at x = 0.
    /// </summary>
    public void HardResetPosition<T>(ItemNode node) where T : CycleListItem
    {
        if (node == null)
            return;
        ItemNode cur = node;
        for (int i = 0; i < m_Items.Count && cur != null; ++i)
        {
            T item = m_Items[i] as T;
            if (item != null)
                item.Init(cur);
            cur = cur.m_Next;
        }
        m_Moving = false;
        m_Stopping = false;
        m_Pos = node.m_Index * m_Offset;
        Layout();
    }

    private void Layout()
    {
        int count = m_Items.Count;
        if (count == 0)
            return;
        float ringLength = count * m_Offset;
        m_Pos = Mod(m_Pos, ringLength);
        for (int i = 0; i < count; ++i)
        {
            CycleListItem item = m_Items[i];
            if (item == null)
                continue;
            // Cells keep x in [-offset, ringLength - offset), so the one just left of 0 stays in view.
            float x = Mod(item.m_Index * m_Offset - m_Pos + m_Offset, ringLength) - m_Offset;
            Vector3 p = item.transform.localPosition;
            item.transform.localPosition = new Vector3(x, p.y, p.z);
        }
    }

    private static float Mod(float value, float length)
    {
        if (length <= 0f)
            return 0f;
        float r = value % length;
        return r < 0f ? r + length : r;
    }
}
