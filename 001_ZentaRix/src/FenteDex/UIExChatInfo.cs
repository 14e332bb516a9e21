/*
 * Bundles one chat line for display, holding the message type, sender name, raw text, job, sex,
 * head icon and the combined rich label; the constructor only copies its arguments into these
 * fields.
 */
using UnityEngine;
using Common;
using FenteDex;

namespace FenteDex
{
    public class UIExChatInfo
    {
        public MessageType msgType;
        public string name;
        public string content;
        public NewUIRichLabel richlabel;//组合后
        public int job;
        public int sex;
        public string headicon;

        public UIExChatInfo(MessageType type, string name, string content, int job, int sex, NewUIRichLabel label,string headIcon)
		{
			msgType   = type;
			this.name = name;
            this.content = content;
            this.richlabel = label;
            this.job = job;
            this.sex = sex;
			headicon = headIcon;
		}
    }
}
