/*
 * Registers the PHRASE message handlers and builds outgoing phrase, melee-validate, collect, learn
 * and cancel-buff requests. Every sender follows one sequence on the shared MsgClient.mOutMsg
 * buffer. It calls Reset, then PushNameToStream with the message name, then writes the body fields
 * through Serial, then calls PushToServer. When the name push fails, no body is written and
 * nothing is sent. Of the registered handlers, only the buff-success one reads its stream, turning
 * the received name into on-screen text.
 */
using Common;
using ZentaRix;
using System;
using FenteDex;
using T3Network;
using UnityEngine;

namespace T3MsgHandle
{
    public class MsgPhrase : MsgSuperFather
    {
        /// <summary>
        /// Shared scratch builder for the execute message name. SendExecuteToServer clears it with
        /// Length = 0 before each use, so text from an earlier call never runs into the next name.
        /// </summary>
        public static StringBuilderEx mTempMsgText = new StringBuilderEx(32);

        public MsgPhrase()
        {
        }

        public override void RegisterMessageHandler()
        {
            AddMessageHandler("PHRASE:DOWNLOAD", new MsgHeaderDelegate(this.impulsePhraseDownLoad));
            AddMessageHandler("PHRASE:DOWNLOADXP", new MsgHeaderDelegate(this.impulsePhraseDownLoadXP));
            AddMessageHandler("PHRASE:CDTIME", new MsgHeaderDelegate(this.impulsePhraseCDTime));
            AddMessageHandler("PHRASE:ANSLEARN", new MsgHeaderDelegate(this.impulsePhraseAnsLearn));
            AddMessageHandler("PHRASE:BUFFSUCCESS", new MsgHeaderDelegate(this.impulsePhraseBuffSuccess));
        }

        private void impulsePhraseDownLoad(ref BitMemStream stream)
        {
        }

        private void impulsePhraseDownLoadXP(ref BitMemStream stream)
        {
        }

        private void impulsePhraseCDTime(ref BitMemStream stream)
        {
        }

        private void impulsePhraseAnsLearn(ref BitMemStream stream)
        {
        }

        private void impulsePhraseBuffSuccess(ref BitMemStream stream)
        {
            // A null stream skips the whole notice, so no text is shown.
            if (stream != null)
            {
                string attrName = string.Empty;
                stream.Serial(ref attrName);
                // The static string BuffSuccessInfo is used as a format template whose {0} is
                // replaced by the name read from the stream; if the name is Strength, that slot
                // reads Strength. The result goes to ShowClauseText with an empty second argument.
                string attrValue = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("BuffSuccessInfo"), attrName);
                MessageCodeMgr.GetInstance().ShowClauseText(attrValue, string.Empty);
            }
        }

        /// <summary>
        /// The target count is folded into the message name rather than the body. Two targets
        /// without mouse position give PHRASE:EXECUTE_TARGET_2, and with it
        /// PHRASE:EXECUTE_TARGET_MOUSEPOS_2. The body is the line, slot and hit level as single
        /// bytes, followed by x, y and z only when bSendMousePosFlag is set.
        /// </summary>
        public static void SendExecuteToServer(uint memoryLine, uint memorySlot, int hitLevel, ref QuickList<uint> targetIDSet, bool cyclic,bool bSendMousePosFlag, int x, int y,int z)
        {
            MsgPhrase.mTempMsgText.Length = 0;
            if (!bSendMousePosFlag)
            {
                MsgPhrase.mTempMsgText.AppendFormat("PHRASE:EXECUTE_TARGET_{0}", targetIDSet.Count);
            }
            else
            {
                MsgPhrase.mTempMsgText.AppendFormat("PHRASE:EXECUTE_TARGET_MOUSEPOS_{0}", targetIDSet.Count);
            }
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            string xmlMsgName = MsgPhrase.mTempMsgText.ToString();
            if (GenericXmlMsgHeaderManager.Instance.PushNameToStream(xmlMsgName, ref outMsg))
            {
                // Each value is narrowed to one byte, keeping only its low 8 bits: a memoryLine of
                // 260 is written as 4, and a hitLevel of -1 as 255.
                byte memoryLine2 = (byte)memoryLine;
                byte memorySlot2 = (byte)memorySlot;
                byte hitLevel2 = (byte)hitLevel;
                outMsg.Serial(ref memoryLine2);
                outMsg.Serial(ref memorySlot2);
                outMsg.Serial(ref hitLevel2);
                // The position is written only on the MOUSEPOS variant, so the name chosen above
                // and this branch must test the same flag.
                if (bSendMousePosFlag)
                {
                    outMsg.Serial(ref x);
                    outMsg.Serial(ref y);
                    outMsg.Serial(ref z);
                }
                // Unlike the other senders in this file, this one passes true as the second
                // PushToServer argument.
                PushToServer(outMsg, true);
            }
            else
            {
            }
        }

        /// <summary>
        /// Sends COMBAT:VALIDATE_MELEE with the one-byte flag as its only body field.
        /// </summary>
        public static void SendValidateMeleeCombat(byte flag)
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (GenericXmlMsgHeaderManager.Instance.PushNameToStream("COMBAT:VALIDATE_MELEE", ref outMsg))
            {
                outMsg.Serial(ref flag);
                PushToServer(outMsg, false);
            }
            else
            {
            }
        }

        /// <summary>
        /// The body is the uint dataSetIndex alone. SendLearnSkillToServer and SendCancelBuff
        /// follow the same pattern, each with a single ushort id.
        /// </summary>
        public static void SendCollect(uint dataSetIndex)
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (GenericXmlMsgHeaderManager.Instance.PushNameToStream("PHRASE:COLLECT", ref outMsg))
            {
                outMsg.Serial(ref dataSetIndex);
                PushToServer(outMsg, false);
            }
        }

        public static void SendLearnSkillToServer(ushort intSkillID)
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (GenericXmlMsgHeaderManager.Instance.PushNameToStream("PHRASE:LEARN", ref outMsg))
            {
                outMsg.Serial(ref intSkillID);
                PushToServer(outMsg, false);
            }
        }

        public static void SendCancelBuff(ushort buffID)
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (GenericXmlMsgHeaderManager.Instance.PushNameToStream("PHRASE:CANCELBUFF", ref outMsg))
            {
                outMsg.Serial(ref buffID);
                PushToServer(outMsg, false);
            }
        }
    }
}
