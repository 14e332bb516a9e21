using UnityEngine;

/// <summary>
/// Pages through the children of a grid one at a time: the grid is moved so the page (child)
/// pageIndex sits at the centre. TurnToPage goes to a page, SetPage settles on the page nearest
/// the centre; both call onStart before and onFinished after the move.
/// </summary>
public class UICenterOnChildEx : MonoBehaviour
{
    public delegate void VoidDelegate();

    public VoidDelegate onStart;
    public VoidDelegate onFinished;

    public int pageIndex = 0;

    public void TurnToPage(int index)
    {
        if (transform.childCount == 0)
        {
            return;
        }
        pageIndex = Mathf.Clamp(index, 0, transform.childCount - 1);
        if (onStart != null)
        {
            onStart();
        }
        Vector3 p = transform.GetChild(pageIndex).localPosition;
        transform.localPosition = new Vector3(-p.x, -p.y, transform.localPosition.z);
        if (onFinished != null)
        {
            onFinished();
        }
    }

    /// <summary>Centres the page nearest to the centre now.</summary>
    public void SetPage()
    {
        int best = -1;
        float bestDist = float.MaxValue;
        Vector3 offset = transform.localPosition;
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform c = transform.GetChild(i);
            if (!c.gameObject.activeSelf)
            {
                continue;
            }
            Vector3 at = c.localPosition + offset;
            float d = at.x * at.x + at.y * at.y;
            if (d < bestDist)
            {
                bestDist = d;
                best = i;
            }
        }
        if (best >= 0)
        {
            TurnToPage(best);
        }
    }
}
