using System.Collections.Generic;
using ZentaRix;

namespace FenteDex
{
    /// <summary>
    /// The accounts stored on this device whose role states are to be asked of the gateway. The
    /// protocol here has no gateway request for them, so the accounts are kept until one is sent.
    /// </summary>
    public class CRoleStatOnGW : Singleton<CRoleStatOnGW>
    {
        public List<PBPriAccount> mAccounts = new List<PBPriAccount>();

        public void StartGetRoleStateOnGW(PBDevicePrivateInfo info)
        {
            mAccounts.Clear();
            if (info != null)
            {
                mAccounts.AddRange(info.accounts);
            }
        }
    }
}
