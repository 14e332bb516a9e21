using System;
using System.Collections.Generic;
using System.Globalization;
using Common;

/// <summary>
/// One client event, made by ClientEventManager.AddEvent: an id, the parameters the sender adds in
/// order (handlers read them back by index), and an optional time before which it is not delivered.
/// A getter whose index is out of range, or whose parameter cannot be read as the asked type, leaves
/// the caller's variable as it was, so the caller's default stays. A getter called without an index
/// reads the parameter after the one read last (the first one, for each handler).
/// </summary>
public class ClientEvent
{
    private GameEventID mID;
    private List<object> mParameters = new List<object>();
    // Time.time before which the event stays queued; 0 means no lock.
    private float mTimelock = 0.0f;
    // True while the event waits in ClientEventManager's queue.
    internal bool mQueued = false;
    // Index the next getter without an index reads.
    private int mReadIndex = 0;

    public ClientEvent(GameEventID id)
    {
        mID = id;
    }

    public GameEventID GetID()
    {
        return mID;
    }

    public void SetID(GameEventID id)
    {
        mID = id;
    }

    /// <summary>
    /// Not delivered before Time.time reaches <paramref name="time"/> (an absolute time, e.g.
    /// Time.time + 3).
    /// </summary>
    public void SetTimelock(float time)
    {
        mTimelock = time;
    }

    /// <summary>
    /// Not delivered before <paramref name="seconds"/> have passed from now.
    /// </summary>
    public void SetTimeLapse(float seconds)
    {
        mTimelock = UnityEngine.Time.time + seconds;
    }

    internal bool IsLocked(float now)
    {
        return mTimelock > now;
    }

    public void AddParameter(object param)
    {
        mParameters.Add(param);
    }

    public void AddParameter<T>(T param)
    {
        mParameters.Add(param);
    }

    internal void ResetRead()
    {
        mReadIndex = 0;
    }

    // The index to read: the given one, or the next in order when none is given (-1).
    private int ReadIndex(int index)
    {
        if (index < 0)
        {
            index = mReadIndex;
        }
        mReadIndex = index + 1;
        return index;
    }

    public int GetParametersCout()
    {
        return mParameters.Count;
    }

    /// <summary>
    /// Gives the parameter when it is a T (or null, for a reference type T).
    /// </summary>
    public void GetParameter<T>(ref T value, int index)
    {
        index = ReadIndex(index);
        if (index >= mParameters.Count)
        {
            return;
        }
        object param = mParameters[index];
        if (param is T)
        {
            value = (T)param;
        }
        else if (param == null && default(T) == null)
        {
            value = default(T);
        }
    }

    /// <summary>
    /// The parameter when it is a T, otherwise default(T).
    /// </summary>
    public T GetParameter<T>(int index)
    {
        T value = default(T);
        GetParameter(ref value, index);
        return value;
    }

    /// <summary>
    /// A parameter that is not a string is given as its text; a null one as null.
    /// </summary>
    public void GetParameterString(ref string value, int index = -1)
    {
        index = ReadIndex(index);
        if (index >= mParameters.Count)
        {
            return;
        }
        object param = mParameters[index];
        value = param == null ? null : Convert.ToString(param, CultureInfo.InvariantCulture);
    }

    // The numeric getters convert other numbers and numeric text ("12", as NpcFuncManager adds).
    public void GetParameterInt32(ref int value, int index = -1)
    {
        object v = Converted(index, typeof(int));
        if (v != null) value = (int)v;
    }

    public void GetParameterUInt32(ref uint value, int index)
    {
        object v = Converted(index, typeof(uint));
        if (v != null) value = (uint)v;
    }

    public void GetParameterInt64(ref long value, int index)
    {
        object v = Converted(index, typeof(long));
        if (v != null) value = (long)v;
    }

    public void GetParameterUInt64(ref ulong value, int index)
    {
        object v = Converted(index, typeof(ulong));
        if (v != null) value = (ulong)v;
    }

    public void GetParameterByte(ref byte value, int index)
    {
        object v = Converted(index, typeof(byte));
        if (v != null) value = (byte)v;
    }

    public void GetParameterFloat(ref float value, int index)
    {
        object v = Converted(index, typeof(float));
        if (v != null) value = (float)v;
    }

    /// <summary>
    /// Also reads a number (non-zero is true) or the text "true"/"false"/"1"/"0".
    /// </summary>
    public void GetParameterBool(ref bool value, int index)
    {
        index = ReadIndex(index);
        if (index < mParameters.Count)
        {
            string text = mParameters[index] as string;
            if (text == "1" || text == "0")
            {
                value = text == "1";
                return;
            }
        }
        object v = Converted(index, typeof(bool));
        if (v != null) value = (bool)v;
    }

    /// <summary>
    /// The parameter as <paramref name="type"/>, or null when there is none or it does not convert
    /// (wrong type, bad text, out of range).
    /// </summary>
    private object Converted(int index, Type type)
    {
        index = ReadIndex(index);
        if (index >= mParameters.Count)
        {
            return null;
        }
        object param = mParameters[index];
        if (param == null)
        {
            return null;
        }
        if (param.GetType() == type)
        {
            return param;
        }
        if (param is Enum)
        {
            param = Convert.ChangeType(param, Enum.GetUnderlyingType(param.GetType()));
        }
        if (!(param is IConvertible))
        {
            return null;
        }
        try
        {
            return Convert.ChangeType(param, type, CultureInfo.InvariantCulture);
        }
        catch (FormatException)
        {
        }
        catch (InvalidCastException)
        {
        }
        catch (OverflowException)
        {
        }
        return null;
    }
}
