using System.Text;

/// <summary>
/// A reusable text builder: the client keeps one per panel or manager, empties it (Length = 0 or
/// Remove(0, Length)) and builds the next text in the same buffer. The files name it both
/// StringBuilderEx and System.Text.StringBuilderEx; the second derives from this one.
/// </summary>
public class StringBuilderEx
{
    private StringBuilder mBuilder;

    public StringBuilderEx()
    {
        mBuilder = new StringBuilder();
    }

    public StringBuilderEx(int capacity)
    {
        mBuilder = new StringBuilder(capacity);
    }

    public StringBuilderEx(string value)
    {
        mBuilder = new StringBuilder(value);
    }

    public int Length
    {
        get { return mBuilder.Length; }
        set { mBuilder.Length = value; }
    }

    public char this[int index]
    {
        get { return mBuilder[index]; }
    }

    public StringBuilderEx Append(string value)
    {
        mBuilder.Append(value);
        return this;
    }

    public StringBuilderEx Append(object value)
    {
        mBuilder.Append(value);
        return this;
    }

    public StringBuilderEx AppendFormat(string format, params object[] args)
    {
        mBuilder.AppendFormat(format, args);
        return this;
    }

    public StringBuilderEx Remove(int startIndex, int length)
    {
        mBuilder.Remove(startIndex, length);
        return this;
    }

    public override string ToString()
    {
        return mBuilder.ToString();
    }
}

namespace System.Text
{
    public class StringBuilderEx : global::StringBuilderEx
    {
        public StringBuilderEx()
        {
        }

        public StringBuilderEx(int capacity) : base(capacity)
        {
        }

        public StringBuilderEx(string value) : base(value)
        {
        }
    }
}
