using T3Sheets;

namespace FenteDex
{
    /// <summary>
    /// Floats a reward the player just received ("name +count", the item name in its class colour),
    /// the way MoneyManger floats currency gains. Unknown items float nothing.
    /// </summary>
    public class RewardTipsManager : Singleton<RewardTipsManager>
    {
        private const string RewardStyle = "GetReward";

        public void AddReward(uint sheetId, uint count)
        {
            if (count == 0)
            {
                return;
            }
            ItemSheet sheet = Singleton<SheetManager>.GetInstance().GetItemSheet(sheetId);
            if (sheet == null)
            {
                return;
            }
            string str = string.Format("{0} +{1}", sheet.GetNameWithColor(), count);
            MessagePromptMgr.GetInstance().AddMessagePrompt(str, RewardStyle, null, null, EmMessagePopType.EmDonotAffectOthers, 0.8f);
        }
    }
}
