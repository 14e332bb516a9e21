using Common;
using ZentaRix;

namespace FenteDex
{
    /// <summary>
    /// Outfit conversion (时装洗练, MsgFashion.sendFashionTransRequest). The reply carries no
    /// fields; like an advance, it clears the composition slots of the fashion panel so the
    /// converted outfit is picked afresh.
    /// </summary>
    public class FashionTransManager : Singleton<FashionTransManager>
    {
        public void OnTransSuccess(PBMsgFashionTransResponse response)
        {
            if (response == null)
            {
                return;
            }
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEClearFashionInfo);
        }
    }
}
