/*
 * Serializable records naming a script's members, object arrays and button methods by name and
 * type, gathered in ReflectionScript's arrays. None of these classes has behaviour of its own.
 */
using UnityEngine;

[System.Serializable]
public class Members
{
    public string varName;
    public string valuestr;
    public MonoBehaviour valueMono;
    public GameObject valueObject;
    public MEMBERTYPE varType;
    public string hits = string.Empty;

    /// <summary>
    /// Only name and type are set; the value fields keep their defaults.
    /// </summary>
    public Members(MEMBERTYPE type, string n)
    {
        varName = n;
        varType = type;
    }
}
[System.Serializable]
public class ObjArray
{
    public string varName;
    public MEMBERTYPE varType;
    public MonoBehaviour[] varMono;
    public GameObject[] varObj;
    public string hits = string.Empty;
    /// <summary>
    /// Both arrays start at length zero rather than null.
    /// </summary>
    public ObjArray(MEMBERTYPE type,string n)
    {
        varType = type;
        varName = n;
        varObj = new GameObject[0];
        varMono = new MonoBehaviour[0];
    }
}
[System.Serializable]
public class MethodDel
{
    public GameObject valueObject;
    public MonoBehaviour valMono;
    public string valmethod;
    public BUTTONTYPE valType;

    public MethodDel(BUTTONTYPE t, string n)
    {
        valmethod = n;
        valType = t;
    }
}
public class ReflectionScript : MonoBehaviour
{
    public string scriptName;
   
    public Members[] members;
    public ObjArray[] objArray;
    public MethodDel[] methodDel;

    public bool autoDestory = true;
}
