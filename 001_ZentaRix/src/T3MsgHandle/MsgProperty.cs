/*
 * Receives property notices by Dalrotec message id, decodes each body with ReadPB and hands it to
 * PropertyManager. A full refresh goes to RefreshProperty, and a single change goes to
 * DisposePropertyChangeNotice.
 */
using ZentaRix;
using FenteDex;
using T3Network;
using UnityEngine;

namespace T3MsgHandle
{
    public class MsgProperty : MsgSuperFather
    {
        public MsgProperty()
        {
          
        }

        public override void RegisterMessageHandler()
        {
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_RefreshProperty_Notice, new MsgHeaderDelegate(OnRefreshPropertyNotice));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PropertyChange_Notice, new MsgHeaderDelegate(OnPropertyChangeNotice));
        }

        // 接收刷新属性列表通知
        public static void OnRefreshPropertyNotice(ref BitMemStream msg)
        {
            
            // When ReadPB yields null, the notice is dropped and PropertyManager is left
            // untouched.
            PBMsgRefreshPropertyNotice notice = msg.ReadPB<PBMsgRefreshPropertyNotice>();
            if (notice == null)
            {
                return;
            }
            PropertyManager.GetInstance().RefreshProperty(notice);
            
        }

        // 接收属性单项变化通知
        public static void OnPropertyChangeNotice(ref BitMemStream msg)
        {

            // The same null rule applies to single-property changes.
            PBMsgPropertyChangeNotice notice = msg.ReadPB<PBMsgPropertyChangeNotice>();
            if (notice == null)
            {
                return;
            }
            PropertyManager.GetInstance().DisposePropertyChangeNotice(notice);
            
        }
    }
}
