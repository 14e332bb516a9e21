/*
 * Static helpers for battle configuration data. They parse colon-separated text into numbers,
 * vectors and arrays, and they read and write a length-prefixed binary layout. They also measure
 * distances on the XZ plane, compare values within a 0.001 tolerance and collect file paths. The
 * Write methods and the Read methods form matching pairs over one byte layout. Ints take 4 bytes
 * and booleans 1 byte. Floats are widened to 8-byte doubles, and strings are a 4-byte UTF-8 byte
 * count followed by the bytes. BitConverter uses the host byte order, so a file is read back
 * correctly only on a machine with the same endianness. Each Read advances a shared ref offset, so
 * fields must be read in the order they were written.
 */
using UnityEngine;
using System;
using FenteDex;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace BattleModule
{
    /// <summary>
    /// Holds only static members; the public constructor has no state to set up.
    /// </summary>
    public class BattleAsset
    {
        public BattleAsset() { }
        /// <summary>
        /// 常用基础类型从字符串中获取值
        /// </summary>
        public static int GetIntByString(string str, int defaultValue)
        {
            // Returns defaultValue for null, empty or non-numeric text, so a blank config cell
            // falls back cleanly.
            int i = 0;
            if (!Int32.TryParse(str, out i))
                return defaultValue;
            return i;
        }

        /// <summary>
        /// Booleans are stored as integers: "0" gives false, and any other integer such as "2" or
        /// "-1" gives true. Text that is not an integer, such as "true", yields defaultValue.
        /// </summary>
        public static bool GetBooleanByString(string str, bool defaultValue)
        {
            int i = 0;
            if (!Int32.TryParse(str, out i))
                return defaultValue;
            return i != 0;
        }

        public static float GetFloatByString(string str, float defaultValue)
        {
            float i = 0f;
            if (!float.TryParse(str, out i))
                return defaultValue;
            return i;
        }

        /// <summary>
        /// Parses "x:y:z" as in "1.5:0:2". Fewer parts are allowed, so "1.5" sets only x and leaves
        /// y and z at defaultValue's components. Because defaultValue is a struct passed by value,
        /// Set changes only the local copy that is returned.
        /// </summary>
        public static Vector3 GetVector3ByString(string str, Vector3 defaultValue)
        {
            if (String.IsNullOrEmpty(str))
                return defaultValue;
            string[] strArr = str.Split(':');
            //分割后第一个数字是x，第二个是y,第三个是z
            float x = defaultValue.x;
            float y = defaultValue.y;
            float z = defaultValue.z;
            float.TryParse(strArr[0], out x);
            if (strArr.Length > 1)
                float.TryParse(strArr[1], out y);
            if (strArr.Length > 2)
                float.TryParse(strArr[2], out z);
            defaultValue.Set(x, y, z);
            return defaultValue;
        }

        /// <summary>
        /// Splits "3:7:9" into {3, 7, 9}. An entry that fails to parse becomes 0 through TryParse,
        /// so the array length always equals the number of colon-separated parts. Null or empty
        /// input returns null rather than an empty array.
        /// </summary>
        public static int[] GetIntArr(string str)
        {
            if (String.IsNullOrEmpty(str))
                return null;
            string[] strArr = str.Split(':');
            int[] idArr = new int[strArr.Length];
            for (int i = 0; i < strArr.Length; i++)
                Int32.TryParse(strArr[i], out idArr[i]);
            return idArr;
        }
        public static float[] GetFloatArr(string str)
        {
            if (String.IsNullOrEmpty(str))
                return null;
            string[] strArr = str.Split(':');
            float[] idArr = new float[strArr.Length];
            for (int i = 0; i < strArr.Length; i++)
                float.TryParse(strArr[i], out idArr[i]);
            return idArr;
        }
        public static string[] GetStringArr(string str)
        {
            if (String.IsNullOrEmpty(str))
                return null;
            string[] strArr = str.Split(':');
            return strArr;
        }

        /// <summary>
        /// 从配置数据中获取写数据
        /// </summary>
        public static string ReadString(byte[] bytes, ref int parseIndex)
        {
            // Reads the 4-byte length written by WriteString, then decodes that many UTF-8 bytes.
            // A length of 0 returns null, so an empty or null string written by WriteString reads
            // back as null.
            if (bytes == null)
                return null;
            int strLength = ReadInt(bytes, ref parseIndex);
            if (strLength == 0)
                return null;
            if (parseIndex + strLength > bytes.Length)
                return null;
            string str = Encoding.UTF8.GetString(bytes, parseIndex, strLength);
            parseIndex += strLength;
            return str;
        }
        /// <summary>
        /// When fewer than 4 bytes remain it returns 0 without advancing. Callers that read a count
        /// or length then see 0 and stop.
        /// </summary>
        public static int ReadInt(byte[] bytes, ref int parseIndex)
        {
            if (bytes == null || parseIndex + 4 > bytes.Length)
                return 0;
            int val = BitConverter.ToInt32(bytes, parseIndex);
            parseIndex += 4;
            return val;
        }
        public static bool ReadBoolean(byte[] bytes, ref int parseIndex)
        {
            if (bytes == null || parseIndex + 1 > bytes.Length)
                return false;
            bool val = BitConverter.ToBoolean(bytes, parseIndex);
            parseIndex += 1;
            return val;
        }
        /// <summary>
        /// Reads 8 bytes as a double and narrows it to float, matching WriteFloat, which widens to
        /// double before writing.
        /// </summary>
        public static float ReadFloat(byte[] bytes,ref int parseIndex)
        {
            if (bytes == null || parseIndex + 8 > bytes.Length)
                return 0f;
            double val = BitConverter.ToDouble(bytes, parseIndex);
            parseIndex += 8;
            return (float)val;
        }

        /// <summary>
        /// 判断int是否包含在int数组中
        /// </summary>
        public static bool IfContainByInt(int val, int[] valArr)
        {
            if (valArr == null)
                return false;
            for (int i = 0; i < valArr.Length; i++)
            {
                if (val == valArr[i])
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 获得两人之间的距离，两点的最大胸
        /// </summary>
        public static float GetDistanceProx(CharacterEntity target1, CharacterEntity target2)
        {
            // Returns the larger of the X and Z gaps rather than the straight-line distance. For
            // positions (0,0,0) and (3,9,4) the result is max(3,4) = 4, with height ignored.
            if (target1 == null || target2 == null)
                return 0;
            Vector3 pos1 = target1.GetPosition();
            Vector3 pos2 = target2.GetPosition();
            return Mathf.Max(Mathf.Abs(pos1.x - pos2.x), Mathf.Abs(pos1.z - pos2.z));
        }

        /// <summary>
        /// Zeroes y on the local copies so the result is flat ground distance. For (0,5,0) and
        /// (3,0,4) the result is 5.
        /// </summary>
        public static float GetDistance(Vector3 pos1, Vector3 pos2)
        {
            pos1.y = 0;
            pos2.y = 0;
            return Vector3.Distance(pos1, pos2);
        }

        public static float GetDistanceProx(Vector3 pos1, Vector3 pos2)
        {
            return Mathf.Max(Mathf.Abs(pos1.x - pos2.x), Mathf.Abs(pos1.z - pos2.z));
        }

        /// <summary>
        /// Gives the squared XZ distance without a square root. For (0,0,0) and (3,0,4) it returns
        /// 25, so compare it against a squared range.
        /// </summary>
        public static float GetDistanceSquare(Vector3 pos1, Vector3 pos2)
        {
            return (pos1.x - pos2.x) * (pos1.x - pos2.x) + (pos1.z - pos2.z) * (pos1.z - pos2.z);
        }

        /// <summary>
        /// 获得 AX * BZ - AZ * BX的值
        /// </summary>
        public static float CrossVector3ByXZ(Vector3 v1, Vector3 v2)
        {
            // The sign shows on which side of v1 the vector v2 lies in the XZ plane. For
            // v1=(1,0,0) and v2=(0,0,1) the result is 1*1 - 0*0 = 1; swapping the arguments gives
            // -1.
            return v1.x * v2.z - v1.z * v2.x;
        }

        /// <summary>
        /// 获得格式为101.1.1的整数部分
        /// </summary>
        public static int GetStringID(string str)
        {
            // "101.1.1" yields 101. A first segment that is not numeric yields 0.
            if (string.IsNullOrEmpty(str))
                return 0;
            string[] strArr = str.Split('.');
            if (strArr == null || strArr.Length == 0)
                return 0;
            int i = 0;
            Int32.TryParse(strArr[0], out i);
            return i;
        }

        /// <summary>
        /// 浮点判断相等
        /// </summary>
        public static bool IfValueApproximate(float a, float b)
        {
            // The tolerance is inclusive: 1.0 and 1.001 count as equal, while 1.0 and 1.0011 do
            // not.
            if (Mathf.Abs(a - b) <= 0.001f)
                return true;
            return false;
        }
        /// <summary>
        /// Compares only X and Z, so two points at different heights still count as equal.
        /// </summary>
        public static bool IfValueApproximate(Vector3 a, Vector3 b)
        {
            if (Mathf.Abs(a.x - b.x) > 0.001f
                || Mathf.Abs(a.z - b.z) > 0.001f)
                return false;
            return true;
        }
        public static bool IfValueApproximateConsiderY(Vector3 a, Vector3 b)
        {
            if (Mathf.Abs(a.x - b.x) > 0.001f
                || Mathf.Abs(a.z - b.z) > 0.001f
                || Mathf.Abs(a.y - b.y) > 0.001f)
                return false;
            return true;
        }
        /// <summary>
        /// 获得子节点属性attribute
        /// </summary>
        /// <param name="subxmlNodePath">子节点路径</param>
        public static string GetXmlNodeValueFormParent(XmlNode node, string subxmlNodePath)
        {
            if (node == null)
                return null;
            // subxmlNodePath is an XPath relative to node. A match that is not an element, such as
            // an attribute node, fails the cast and returns null.
            XmlElement xmlNode = node.SelectSingleNode(subxmlNodePath) as XmlElement;
            if (xmlNode == null)
                return null;
            // XmlElement.GetAttribute returns an empty string, not null, when the element has no
            // value attribute.
            return xmlNode.GetAttribute("value");
        }

        #region FileWriter
        /// <summary>
        /// length accumulates the total bytes written across calls. Each call adds exactly what it
        /// wrote, 4 bytes for an int.
        /// </summary>
        public static void WriteInt(FileStream ms, int val, ref int length)
        {
            if (ms == null)
                return;
            byte[] valByte = BitConverter.GetBytes(val);
            ms.Write(valByte, 0, valByte.Length);
            length += valByte.Length;
        }

        /// <summary>
        /// Widened to double so the value occupies 8 bytes, the size ReadFloat expects.
        /// </summary>
        public static void WriteFloat(FileStream ms, float val, ref int length)
        {
            if (ms == null)
                return;
            double valT = val;
            byte[] valByte = BitConverter.GetBytes(valT);
            ms.Write(valByte, 0, valByte.Length);
            length += valByte.Length;
        }

        /// <summary>
        /// BitConverter writes a bool as a single byte, which matches ReadBoolean.
        /// </summary>
        public static void WriteBoolean(FileStream ms, bool val, ref int length)
        {
            if (ms == null)
                return;
            byte[] valByte = BitConverter.GetBytes(val);
            ms.Write(valByte, 0, valByte.Length);
            length += valByte.Length;
        }

        public static void WriteString(FileStream ms, string val, ref int length)
        {
            if (ms == null)
                return;
            byte[] valByte = null;
            // Null and empty both become a zero length prefix with no payload. ReadString turns
            // that back into null.
            if (String.IsNullOrEmpty(val))
            {
                WriteInt(ms, 0, ref length);
            }
            else
            {
                valByte = Encoding.UTF8.GetBytes(val);
                // The prefix counts UTF-8 bytes, not characters, so multi-byte text still reads
                // back at the right size.
                WriteInt(ms, valByte.Length, ref length);
                ms.Write(valByte, 0, valByte.Length);
                length += valByte.Length;
            }
        }

        /// <summary>
        /// {3, 7, 9} is written as the string "3:7:9", the format GetIntArr parses. That costs 4 +
        /// 5 = 9 bytes added to length.
        /// </summary>
        public static void WriteIntArrToString(FileStream ms, int[] intArr, ref int length)
        {
            if (ms == null)
                return;
            if (intArr == null || intArr.Length == 0)
            {
                WriteString(ms, null, ref length);
                return;
            }
            string str = intArr[0].ToString();
            for (int i = 1; i < intArr.Length; i++)
                str += ":" + intArr[i].ToString();
            WriteString(ms, str, ref length);
        }

        // 对可能是zero或者null赋值为null类型
        public static void WriteVector3ToString(FileStream ms, Vector3 vec, ref int length, Vector3 nullValue)
        {
            if (ms == null)
                return;
            // nullValue marks "not set" and is written as an empty string. Unity's Vector3 == is
            // approximate, so vectors very close to nullValue are also written as empty.
            if (vec == nullValue)
            {
                WriteString(ms, null, ref length);
                return;
            }
            // Produces "x:y:z", which GetVector3ByString can parse back.
            string val = String.Format("{0}:{1}:{2}", vec.x.ToString(), vec.y.ToString(), vec.z.ToString());
            WriteString(ms, val, ref length);
        }

        /// <summary>
        /// Same scheme as WriteVector3ToString, with four parts "r:g:b:a" and nullValue written as
        /// an empty string.
        /// </summary>
        public static void WriteColorToString(FileStream ms, Color color, ref int length, Color nullValue)
        {
            if (ms == null)
                return;
            if (color == nullValue)
            {
                WriteString(ms, null, ref length);
                return;
            }
            string val = String.Format("{0}:{1}:{2}:{3}", color.r.ToString(), color.g.ToString(), color.b.ToString(), color.a.ToString());
            WriteString(ms, val, ref length);
        }

        /// <summary>
        /// The params form lets callers pass loose ints, such as WriteInt2ToString(ms, ref len, a,
        /// b), and writes them as "a:b".
        /// </summary>
        public static void WriteInt2ToString(FileStream ms, ref int length, params int[] intArr)
        {
            if (ms == null)
                return;
            if (intArr == null || intArr.Length == 0)
            {
                WriteString(ms, null, ref length);
                return;
            }
            WriteIntArrToString(ms, intArr, ref length);
        }
        #endregion

        /// <summary>
        /// 遍历某文件夹下所有文件
        /// </summary>
        /// <param name="filesList"></param>
        /// <param name="dirPath"></param>
        public static void GetAllFilesByRecursion(ref List<string> filesList, string dirPath)
        {
            if (filesList == null)
                return;
            if (string.IsNullOrEmpty(dirPath))
                return;

            // Directory.GetFiles throws if dirPath does not exist, and the exception propagates
            // from any level of the recursion.
            string[] fileNames = System.IO.Directory.GetFiles(dirPath);

            for (int i = 0; i < fileNames.Length; i++)
                filesList.Add(fileNames[i]);

            // Files of a directory are added before recursing into its subdirectories, so the list
            // is in depth-first order.
            string[] childDirNames = System.IO.Directory.GetDirectories(dirPath);

            for (int j = 0; j < childDirNames.Length; j++)
                GetAllFilesByRecursion(ref filesList, childDirNames[j]);
        }
        /// <summary>
        /// Unity/Mono不识别"\\"
        /// </summary>
        public static void ChangeRightXieToLeftXie(ref string path)
        {
            if (string.IsNullOrEmpty(path))
                return;
            // "a\b\c.txt" becomes "a/b/c.txt".
            path = path.Replace("\\", "/");
        }
    }
}
