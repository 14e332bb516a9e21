using UnityEngine;

using FenteDex;

/// <summary>
/// Hangs equipment (weapon, wing, a rider) on a node of a model: the equipment becomes a child of
/// the node, placed so that its own attach point lies on the node.
/// </summary>
public static class EquipmentAttachUtil
{
    public static bool AttachObjectTo(EntityInstance parent, string parentNodeName, GameObject child, string childPointName, bool resetScale)
    {
        if (parent == null)
        {
            return false;
        }
        return AttachObjectTo(parent.InstanceObject, parentNodeName, child, childPointName, resetScale);
    }

    /// <summary>
    /// False when the model, the equipment or the node is missing. Without a point of that name
    /// on the equipment, its origin goes on the node. With resetScale the equipment takes the
    /// node's scale.
    /// </summary>
    public static bool AttachObjectTo(GameObject parent, string parentNodeName, GameObject child, string childPointName, bool resetScale)
    {
        if (parent == null || child == null)
        {
            return false;
        }
        Transform node = Find(parent.transform, parentNodeName);
        if (node == null)
        {
            return false;
        }

        child.transform.parent = node;
        child.transform.localRotation = Quaternion.identity;
        if (resetScale)
        {
            child.transform.localScale = Vector3.one;
        }
        child.transform.localPosition = Vector3.zero;

        Transform point = string.IsNullOrEmpty(childPointName) ? null : Find(child.transform, childPointName);
        if (point != null && point != child.transform)
        {
            // Moves the equipment so its point, not its origin, sits on the node.
            child.transform.position += node.position - point.position;
        }
        return true;
    }

    private static Transform Find(Transform root, string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return root;
        }
        if (root.name == name)
        {
            return root;
        }
        for (int i = 0; i < root.childCount; ++i)
        {
            Transform found = Find(root.GetChild(i), name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }
}
