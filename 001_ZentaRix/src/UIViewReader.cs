/*
 * Turns an XML view description from Resources into a live GameObject tree. Build parses the text,
 * BuildObject walks the <go> elements recursively, and AddComponent adds each <c> and sets its
 * members through SetMembers, FindMember and Parse. Values written as "@path" are only recorded as
 * PendingRef entries while the tree is built. Build resolves them after the whole tree exists,
 * because a path may name an object that appears later in the XML. The root stays inactive until
 * every member is set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Builds a window's view from its description in Resources/UI/&lt;name&gt;.xml (the form views are
/// kept in here, where no editor builds prefabs):
///   &lt;go name="login_panel"&gt;                         an object (active="false" to start hidden,
///     &lt;c type="UIPanel"/&gt;                            pos="x,y,z", layer="5")
///     &lt;go name="b1"&gt;&lt;c type="UIButton"/&gt;&lt;c type="BoxCollider"/&gt;
///       &lt;go name="Label"&gt;&lt;c type="UILabel" text="OK" fontSize="20"/&gt;&lt;/go&gt;
///     &lt;/go&gt;
///   &lt;/go&gt;
/// A &lt;c&gt; adds the component of that class; its other attributes set its public fields or
/// properties: numbers, true/false, enum names, text, colours and vectors as "r,g,b,a" /
/// "x,y,z", and "@path" for the object (or the component of the member's type) at that path under
/// the root ("@" alone: the root); an array member takes "@path1;@path2;...", and a child element
/// of a &lt;c&gt; adds one element to its array member of that name, its attributes set alike (a
/// ReflectionScript's &lt;methodDel valmethod="OnClickOk" valueObject="@Anchor/ok"/&gt;). The root
/// is built inactive (Instantiate activates it, as an instantiated prefab is active).
/// </summary>
public static class UIViewReader
{
    private struct PendingRef
    {
        public object target;
        public MemberInfo member;
        public string path;
    }

    /// <summary>
    /// A new instance of the prefab at this Resources path: a copy of a prefab object, or built
    /// from its description. Null when there is neither.
    /// </summary>
    public static GameObject Instantiate(string path)
    {
        // Whatever asset sits at the path decides the result: a prefab is copied, a TextAsset is
        // built as a description, and anything else, or nothing at all, gives null.
        Object asset = Resources.Load(path);
        GameObject prefab = asset as GameObject;
        if (prefab != null)
        {
            return Object.Instantiate(prefab) as GameObject;
        }
        TextAsset text = asset as TextAsset;
        if (text == null)
        {
            return null;
        }
        GameObject go = Build(text.text);
        // Activation comes only after Build has set every member and reference. Components added
        // to an inactive object do not get Awake until it becomes active, so their Awake and
        // OnEnable see filled fields.
        go.SetActive(true);
        return go;
    }

    public static GameObject Build(string xml)
    {
        XmlDocument doc = new XmlDocument();
        // Malformed XML throws XmlException here. Nothing in this class catches it, so the
        // exception reaches the caller.
        doc.LoadXml(xml);
        XmlElement rootNode = doc.DocumentElement;
        List<PendingRef> refs = new List<PendingRef>();
        // Every reference in the tree is collected into refs before any of them is resolved.
        GameObject root = BuildObject(rootNode, null, refs, true);
        for (int i = 0; i < refs.Count; ++i)
        {
            PendingRef r = refs[i];
            Type type = MemberType(r.member);
            if (type.IsArray)
            {
                // For arrays, only the first '@' was stripped when the reference was recorded.
                // "@a; @b" is stored as "a; @b", splits into "a" and " @b", and Trim and TrimStart
                // give "a" and "b". A path with nothing at it leaves a null element, and no
                // warning is logged for it.
                string[] paths = r.path.Split(';');
                Array arr = Array.CreateInstance(type.GetElementType(), paths.Length);
                for (int k = 0; k < paths.Length; ++k)
                {
                    string p = paths[k].Trim().TrimStart('@');
                    arr.SetValue(Resolve(root, p, type.GetElementType()), k);
                }
                SetMember(r.target, r.member, arr);
                continue;
            }
            // For a single reference, an empty path resolves to the root itself.
            object value = Resolve(root, r.path, type);
            if (value == null)
            {
                // An unresolved single reference is logged and skipped, so the member keeps
                // whatever value it had.
                Debug.LogWarning("view: nothing of type " + type.Name + " at @" + r.path);
                continue;
            }
            SetMember(r.target, r.member, value);
        }
        return root;
    }

    /// <summary>
    /// Gives back the object, its Transform, or its first component of a Component-derived type.
    /// Any other member type, or a path with nothing at it, gives null.
    /// </summary>
    private static object Resolve(GameObject root, string path, Type type)
    {
        {
            GameObject target = path.Length == 0 ? root : ObjectCommon.GetChild(root, path);
            object value = null;
            if (target != null)
            {
                if (type == typeof(GameObject))
                {
                    value = target;
                }
                else if (type == typeof(Transform))
                {
                    value = target.transform;
                }
                else if (typeof(Component).IsAssignableFrom(type))
                {
                    value = target.GetComponent(type);
                }
            }
            return value;
        }
    }

    private static GameObject BuildObject(XmlElement node, Transform parent, List<PendingRef> refs, bool isRoot)
    {
        GameObject go = new GameObject(node.GetAttribute("name"));
        // The root always starts inactive, whatever its active attribute says. A child starts
        // inactive only when active is exactly "false"; any other value, or no attribute, leaves
        // it active, though it stays inactive in the hierarchy until the root is activated.
        if (isRoot || node.GetAttribute("active") == "false")
        {
            go.SetActive(false);
        }
        if (parent != null)
        {
            // The parent is set before the position so that pos is applied as a position local to
            // that parent.
            go.transform.parent = parent;
        }
        string pos = node.GetAttribute("pos");
        if (pos.Length > 0)
        {
            // Vector3 parsing fills missing parts with 0, so "10,20" places the object at
            // (10,20,0).
            go.transform.localPosition = (Vector3)Parse(typeof(Vector3), pos);
        }
        string layer = node.GetAttribute("layer");
        if (layer.Length > 0)
        {
            // A layer that is not an integer throws FormatException, and the exception ends the
            // whole build.
            go.layer = int.Parse(layer, CultureInfo.InvariantCulture);
        }
        // Children are handled in document order, so <c> and <go> may be mixed freely. Text,
        // comments and elements with any other name are skipped.
        foreach (XmlNode childNode in node.ChildNodes)
        {
            XmlElement child = childNode as XmlElement;
            if (child == null)
            {
                continue;
            }
            if (child.Name == "c")
            {
                AddComponent(go, child, refs);
            }
            else if (child.Name == "go")
            {
                BuildObject(child, go.transform, refs, false);
            }
        }
        return go;
    }

    private static void AddComponent(GameObject go, XmlElement node, List<PendingRef> refs)
    {
        string typeName = node.GetAttribute("type");
        // An existing component of that name is reused. That covers one already added as a
        // requirement of another component, or a second <c> of the same type, whose attributes
        // then land on the same component.
        Component comp = go.GetComponent(typeName);
        if (comp == null)
        {
            comp = go.AddComponent(typeName);
        }
        // A type name that cannot be resolved gives no component, and that <c> is skipped
        // silently.
        if (comp == null)
        {
            return;
        }
        SetMembers(comp, node, refs);
        foreach (XmlNode childNode in node.ChildNodes)
        {
            XmlElement child = childNode as XmlElement;
            // Only child elements named after an array member of the component are used; any other
            // child is skipped silently.
            MemberInfo member = child != null ? FindMember(comp.GetType(), child.Name) : null;
            if (member == null || !MemberType(member).IsArray)
            {
                continue;
            }
            Type elementType = MemberType(member).GetElementType();
            // The element is created without running any constructor, so its field initializers
            // never run. Every member starts at zero or null unless an attribute sets it.
            object element = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(elementType);
            SetMembers(element, child, refs);
            // The current array is read back so that each child adds one more element. With two
            // <methodDel> children, the first gives length 1 and the second copies that into
            // length 2. Any elements the component already held stay in front.
            Array old = (member is PropertyInfo ? ((PropertyInfo)member).GetValue(comp, null) : ((FieldInfo)member).GetValue(comp)) as Array;
            Array arr = Array.CreateInstance(elementType, old == null ? 1 : old.Length + 1);
            if (old != null)
            {
                Array.Copy(old, arr, old.Length);
            }
            // For a struct element, the boxed object filled by SetMembers is what gets stored
            // here.
            arr.SetValue(element, arr.Length - 1);
            SetMember(comp, member, arr);
        }
    }

    /// <summary>
    /// Fills members from attributes: "type" is skipped, unknown names are logged and skipped, "@"
    /// values are deferred into refs, and everything else is parsed and set at once. Because "type"
    /// is always skipped, an array element cannot set a member named "type" from an attribute
    /// either.
    /// </summary>
    private static void SetMembers(object comp, XmlElement node, List<PendingRef> refs)
    {
        Type type = comp.GetType();
        foreach (XmlAttribute attr in node.Attributes)
        {
            if (attr.Name == "type")
            {
                continue;
            }
            MemberInfo member = FindMember(type, attr.Name);
            if (member == null)
            {
                Debug.LogWarning("view: " + type.Name + " has no member " + attr.Name);
                continue;
            }
            if (attr.Value.StartsWith("@"))
            {
                PendingRef r = new PendingRef();
                r.target = comp;
                r.member = member;
                // Only the first '@' is removed here; array references remove the others when
                // Build resolves them.
                r.path = attr.Value.Substring(1);
                refs.Add(r);
                continue;
            }
            // Text that does not parse to the member's type throws, and the exception ends the
            // whole build.
            SetMember(comp, member, Parse(MemberType(member), attr.Value));
        }
    }

    /// <summary>
    /// Walks from the most derived type toward the base. A private member declared in a base class
    /// is not returned by a lookup on the derived type, so each level is searched on its own with
    /// DeclaredOnly. At each level a writable property wins over a field of the same name. A
    /// read-only property is passed over and the search continues.
    /// </summary>
    private static MemberInfo FindMember(Type type, string name)
    {
        const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        for (Type t = type; t != null; t = t.BaseType)
        {
            PropertyInfo p = t.GetProperty(name, flags | BindingFlags.DeclaredOnly);
            if (p != null && p.CanWrite)
            {
                return p;
            }
            FieldInfo f = t.GetField(name, flags | BindingFlags.DeclaredOnly);
            if (f != null)
            {
                return f;
            }
        }
        return null;
    }

    /// <summary>
    /// FindMember only ever returns a PropertyInfo or a FieldInfo, which is why the cast in the
    /// else branch holds.
    /// </summary>
    private static Type MemberType(MemberInfo m)
    {
        PropertyInfo p = m as PropertyInfo;
        return p != null ? p.PropertyType : ((FieldInfo)m).FieldType;
    }

    /// <summary>
    /// When the target is a boxed struct, the value is written into that box, which is the object
    /// stored in the array afterwards.
    /// </summary>
    private static void SetMember(object target, MemberInfo m, object value)
    {
        PropertyInfo p = m as PropertyInfo;
        if (p != null)
        {
            p.SetValue(target, value, null);
        }
        else
        {
            ((FieldInfo)m).SetValue(target, value);
        }
    }

    /// <summary>
    /// The checks run in a fixed order: strings pass through unchanged, enums go to Enum.Parse
    /// (case-sensitive names, or their numbers), then vectors and colours, and anything else goes
    /// to Convert.ChangeType. That last step covers numbers and "true"/"false", and it throws for
    /// types that cannot convert from a string.
    /// </summary>
    private static object Parse(Type type, string s)
    {
        CultureInfo ci = CultureInfo.InvariantCulture;
        if (type == typeof(string))
        {
            return s;
        }
        if (type.IsEnum)
        {
            return Enum.Parse(type, s);
        }
        if (type == typeof(Vector3) || type == typeof(Vector2) || type == typeof(Color) || type == typeof(Vector4))
        {
            string[] parts = s.Split(',');
            // Missing parts default to 0, except the fourth, which defaults to 1. "1,0,0" as a
            // Color therefore gives opaque red (1,0,0,1). Parts after the fourth are ignored.
            float[] v = new float[4] { 0f, 0f, 0f, 1f };
            for (int i = 0; i < parts.Length && i < 4; ++i)
            {
                // The invariant culture makes the decimal point a dot on every device. An empty
                // part, as in "1,,2", throws.
                v[i] = float.Parse(parts[i], ci);
            }
            if (type == typeof(Vector3))
            {
                return new Vector3(v[0], v[1], v[2]);
            }
            if (type == typeof(Vector2))
            {
                return new Vector2(v[0], v[1]);
            }
            if (type == typeof(Vector4))
            {
                return new Vector4(v[0], v[1], v[2], v[3]);
            }
            return new Color(v[0], v[1], v[2], v[3]);
        }
        return Convert.ChangeType(s, type, ci);
    }
}
