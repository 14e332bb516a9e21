/*
 * Binds four string-keyed dungeon impulses to forwarding methods. Each method passes the raw
 * stream by reference to WorldBossManager, which does the decoding. Unlike the id-keyed handlers
 * in the other message classes, these use AddMessageHandler with names such as DUNGN:DMG_LIST.
 */
using UnityEngine;
using T3Network;
using FenteDex;
using ZentaRix;

namespace T3MsgHandle
{
    class MsgWorldBoss : MsgSuperFather
    {
        public MsgWorldBoss()
        {
            
        }

        public override void RegisterMessageHandler()
        {
            AddMessageHandler("DUNGN:DMG_LIST", ImpulseWBDamage);
            AddMessageHandler("DUNGN:WB_RESULT", ImpulseWBResult);
            AddMessageHandler("DUNGN:WB_START", ImpulseWBStart);
            AddMessageHandler("DUNGN:MULTI_ACTIVITY_END", ImpulseMultiActivityEnd);
        }

        public void ImpulseWBDamage(ref BitMemStream impulse)
        {
            // Passing by ref lets the manager advance the same stream the dispatcher supplied.
            WorldBossManager.Instance.OnRecvDamage(ref impulse);
        }

        public void ImpulseWBResult(ref BitMemStream impulse)
        {
            WorldBossManager.Instance.OnRecvResult(ref impulse);
        }

        public void ImpulseWBStart(ref BitMemStream impulse)
        {
            WorldBossManager.Instance.OnRecvStart(ref impulse);
        }

        public void ImpulseMultiActivityEnd(ref BitMemStream impulse)
        {
            WorldBossManager.Instance.OnEnd(ref impulse);
        }
    }
}
