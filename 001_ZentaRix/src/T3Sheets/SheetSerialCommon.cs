/*
 * Static helpers that decode sheet data from a MemStream: integers, doubles, enums, strings, lists
 * and nested definitions. It also offers forgiving string and integer conversions. Most reads pass
 * through EntitySheet's static temp fields, so they share scratch state with every other caller.
 * Lists and nested definitions are length-prefixed. SerialDfn copies a block of bytes into a fresh
 * stream and hands it to the definition's own Serial.
 */
using System;
using Common;

namespace T3Sheets
{
    public class SheetSerialCommon
    {//Common serial function
        public SheetSerialCommon()
        {

        }

        public static void SerialInt32(ref T3Network.MemStream memStream, ref Int32 value)
        {
            // Reads into EntitySheet.tempInt32 and copies it out, so afterwards both the caller's
            // variable and the shared slot hold the value.
            memStream.Serial(ref EntitySheet.tempInt32);
            value = EntitySheet.tempInt32;
        }

        public static void SerialUInt32(ref T3Network.MemStream memStream, ref UInt32 value)
        {
            // Reads straight into the caller's variable, without using the shared slot.
            memStream.Serial(ref value);
        }

        public static void SerialDouble(ref T3Network.MemStream memStream, ref Double value)
        {
            memStream.Serial(ref EntitySheet.tempDouble);
            value = EntitySheet.tempDouble;
        }


        public static UInt32 SerialEnum(ref T3Network.MemStream memStream)
        {
            // Returns the raw unsigned value read, leaving any enum conversion to the caller.
            memStream.Serial(ref EntitySheet.tempEnum);
            return EntitySheet.tempEnum;
        }

        public static void SerialString(ref T3Network.MemStream memStream, ref System.String value, bool isUnicode = true)
        {
            // Any previous content of value is discarded. At the end, %[ and %] in the decoded
            // text become < and >, so %[b%]x%[/b%] turns into <b>x</b>.
            value = string.Empty;
            if (!isUnicode)
            {
                // Non-Unicode strings are read into tempStr by MemStream's own string serializer.
                memStream.Serial(ref EntitySheet.tempStr);
            }
            else
            {
                try
                {
                    UInt32 nLength = 0;

                    EntitySheet.tempStringBuilder.Length = 0;
                    // Unicode form: a 32-bit character count, then one 16-bit unit per character.
                    // For example, count 2 followed by units 72 and 105 gives "Hi".
                    memStream.Serial(ref nLength);
                    for (int i = 0; i < nLength; i++)
                    {
                        memStream.Serial(ref EntitySheet.tempUInt16);
                        char cSrc = (char)Convert.ToInt32(EntitySheet.tempUInt16);
                        EntitySheet.tempStringBuilder.Append(cSrc);
                    }

                    EntitySheet.tempStr = EntitySheet.tempStringBuilder.ToString();
                }
                catch (Exception ex)
                {
                    // A read failure is logged as a warning and rethrown as a new exception that
                    // does not carry the original one.
                    UnityEngine.Debug.LogWarning(ex.Message);
                    throw new Exception("Serial String Failed");
                }
            }
            // tempStr carries the result from either branch, so both paths get the same
            // replacements.
            value = EntitySheet.tempStr;
            value = value.Replace("%[", "<");
            value = value.Replace("%]", ">");
        }

        public static void SerialList(ref T3Network.MemStream memStream, ref System.Int32[] list)
        {
            Int32 nLen = 0;
            memStream.Serial(ref nLen);
            // A length of zero or less leaves list untouched, even if it is null. A new array is
            // made only when list is null; an existing array is filled in place from index 0.
            if (nLen <= 0)
                return;
           
            if (list == null)
                list = new Int32[nLen];
            for (int i = 0; i < nLen; i++)
            {
                Int32 value = 0;
                SerialInt32(ref memStream, ref value);
                list[i] = value;
            }
        }

        public static void SerialList(ref T3Network.MemStream memStream, ref System.String[] list)
        {
            Int32 nLen = 0;
            memStream.Serial(ref nLen);
            // Unlike the Int32 overload, this allocates a fresh array whenever the length is
            // positive. A length of zero or less leaves the caller's array as it was. Each element
            // is read as a Unicode string.
            if (nLen <= 0)
                return;

            list = new System.String[nLen];
            for (int i = 0; i < nLen; i++)
            {
                string value = String.Empty;
                SerialString(ref memStream, ref value, true);
                list[i] = value;
            }
        }

        public static void SerialList<T>(ref T3Network.MemStream memStream, ref T[] list) where T : SheetDfn, new()
        {
            Int32 nLen = 0;
            memStream.Serial(ref nLen);
            if (nLen <= 0)
                return;

            list = new T[nLen];
            for (int i = 0; i < nLen; i++)
            {
                // Each element starts as a fresh T. If SerialDfn skips its block, the element
                // stays a default-constructed T rather than null.
                T dfn = new T();
                SerialDfn<T>(ref memStream, ref dfn);
                list[i] = dfn;
            }
        }

        public static void SerialDfn<T>(ref T3Network.MemStream memStream, ref T dfn) where T : SheetDfn, new()
        {
            // Reads a 32-bit byte count and copies that many bytes into a separate MemStream for
            // dfn to read. The outer stream therefore ends just past the block, whatever dfn
            // reads.
            memStream.Serial(ref EntitySheet.tempInt32);
            // A count of zero or less means there is no block, and dfn is left as passed, possibly
            // null.
            if (EntitySheet.tempInt32 <= 0)
                return;

            // Skips the block when the count plus the current position exceeds the stream length
            // plus 4, with the count already consumed. At position 100 in a 200-byte stream, a
            // count of 104 is accepted and 105 is skipped.
            if (EntitySheet.tempInt32 + memStream.GetPos() > (memStream.Length() + sizeof(UInt32)))
                return;

            if (dfn == null)
                dfn = new T();

            byte[] arrs = new byte[EntitySheet.tempInt32];

            for (int i = 0; i < EntitySheet.tempInt32; i++)
            {
                memStream.Serial(ref arrs[i]);
            }


            T3Network.MemStream arrsStream = new T3Network.MemStream(arrs, arrs.Length, false);
            arrsStream.Move((int)-sizeof(UInt32));

            dfn.Serial(ref arrsStream);
        }

        public static bool StringToBoolean(string value)
        {
            // Null, empty or unparseable text gives false. Convert.ToBoolean accepts True or False
            // in any case, while "1" gives false.
            bool bValue = false;
            try
            {
                if (!string.IsNullOrEmpty(value))
                {
                    bValue = System.Convert.ToBoolean(value);
                }
            }
            catch (System.Exception)
            {
            }

            return bValue;
        }

        public static bool Int32ToBoolead(Int32 value)
        {
            // Any nonzero value, including negatives, gives true.
            if (value == 0)
            {
                return false;
            }

            return true;
        }

        public static Int32 StringToInt32(string value)
        {
            // Null, empty, non-numeric or out-of-range text gives 0. Convert.ToInt32 allows a sign
            // and surrounding whitespace, so " -12 " gives -12.
            Int32 nValue = 0;
            try
            {
                if (!string.IsNullOrEmpty(value))
                {
                    nValue = System.Convert.ToInt32(value);
                }
            }
            catch (System.Exception)
            {

            }
            return nValue;
        }
    }
}
