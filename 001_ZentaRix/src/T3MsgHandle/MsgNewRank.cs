using T3StringManager;

namespace T3MsgHandle
{
    /// <summary>
    /// Rank lists.
    /// </summary>
    public class MsgNewRank : MsgSuperFather
    {
        public override void RegisterMessageHandler()
        {
        }

        /// <summary>
        /// The display name of camp campType (the SSCamp strings, as the chat headers use).
        /// </summary>
        public static string GetCurCampName(int campType)
        {
            return StringManagerParser.instance().GetStaticStringVal("SSCamp" + campType);
        }
    }
}
