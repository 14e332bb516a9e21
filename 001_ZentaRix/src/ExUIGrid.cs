using UnityEngine;

/// <summary>
/// Lays its active children out in one row (cellWidth apart), in child order.
/// </summary>
public class ExUIGrid : MonoBehaviour
{
    public float cellWidth = 100f;
    public float cellHeight = 0f;

    public void Reposition()
    {
        int n = 0;
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform t = transform.GetChild(i);
            if (!t.gameObject.activeSelf)
            {
                continue;
            }
            t.localPosition = new Vector3(cellWidth * n, -cellHeight * n, 0f);
            ++n;
        }
    }
}
