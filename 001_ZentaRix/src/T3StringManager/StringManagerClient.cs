using System;
using System.Collections.Generic;
using T3Network;

namespace T3StringManager
{
    /// <summary>
    /// Strings the server sends by number: plain strings (names and the like, asked for with
    /// STRING_MANAGER:STRING_RQ and answered with STRING_RESP) and dynamic strings (whole phrases,
    /// pushed with STRING_MANAGER:PHRASE_SEND). Both are kept until Reset, i.e. the next scene.
    /// </summary>
    public partial class StringManagerClient
    {
        private static StringManagerClient mInstance = null;

        public static StringManagerClient instance()
        {
            if (mInstance == null)
            {
                mInstance = new StringManagerClient();
            }
            return mInstance;
        }

        private readonly Dictionary<uint, string> mStrings = new Dictionary<uint, string>();
        private readonly Dictionary<uint, string> mDynStrings = new Dictionary<uint, string>();
        private readonly HashSet<uint> mWaitingStrings = new HashSet<uint>();

        /// <summary>
        /// Asks the server for a string; written in the part that knows the messages.
        /// </summary>
        partial void RequestString(uint stringId);

        public void Reset()
        {
            mStrings.Clear();
            mDynStrings.Clear();
            mWaitingStrings.Clear();
        }

        public void receiveString(uint stringId, string value)
        {
            mWaitingStrings.Remove(stringId);
            mStrings[stringId] = value ?? string.Empty;
        }

        /// <summary>
        /// A phrase message holds the phrase number (uint32) followed by its text.
        /// </summary>
        public void receiveDynString(BitMemStream impulse)
        {
            uint dynId = 0;
            string value = string.Empty;
            impulse.Serial(ref dynId);
            impulse.Serial(ref value);
            mDynStrings[dynId] = value ?? string.Empty;
        }

        /// <summary>
        /// True and the string when it has arrived. Otherwise false and an empty string; the
        /// server is asked for it once (string 0 is "no string" and is never asked for).
        /// </summary>
        public bool getString(uint stringId, ref string value)
        {
            if (mStrings.TryGetValue(stringId, out value))
            {
                return true;
            }
            value = string.Empty;
            if (stringId != 0 && mWaitingStrings.Add(stringId))
            {
                RequestString(stringId);
            }
            return false;
        }

        /// <summary>
        /// True and the phrase when it has arrived, else false and an empty string.
        /// </summary>
        public bool getDynString(uint dynId, ref string value)
        {
            if (mDynStrings.TryGetValue(dynId, out value))
            {
                return true;
            }
            value = string.Empty;
            return false;
        }
    }
}
