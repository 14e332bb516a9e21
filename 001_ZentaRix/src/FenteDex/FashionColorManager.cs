/*
 * Keeps one shared color configuration that callers store and read back unchanged, and turns dye,
 * dye-replace and dye-clear responses into client events.
 */
using ZentaRix;

namespace FenteDex
{
	internal class FashionColorManager : Singleton<FashionColorManager>
	{ 
		public FashionColorManager()
		{
		
		}

		public ColorConfInfo GetColorInfo()
        {
			return mColorInfo;
        }

		public void SetColorInfo(ColorConfInfo info)
        {
			mColorInfo = info;
        }

		public void OnItemDyeResponse(PBMsgDyeResponse response)
        {
			// When AddEvent returns null no parameters are added; otherwise the slot goes in
			// before the dye id, the order listeners must read them.
			ClientEvent dyeEvent = ClientEventManager.GetInstance().AddEvent(Common.GameEventID.GEFashionColorDye);
			if (dyeEvent != null)
			{
				dyeEvent.AddParameter(response.part_slot);
				dyeEvent.AddParameter(response.item_dye_id);
			}		
		}

		public void OnItemDyeReplaceResponse(PBMsgDyeReplaceResponse response)
		{
			ClientEventManager.GetInstance().AddEvent(Common.GameEventID.GEFashionColorDyeReplace);
		}

		public void OnItemDyeClearResponse(PBMsgClearDyeResponse response)
        {
			ClientEvent dyeEvent = ClientEventManager.GetInstance().AddEvent(Common.GameEventID.GEFashionColorDyeClear);
			if (dyeEvent != null)
			{
				dyeEvent.AddParameter(response.dye_id);
			}

		}

		public INVENTORY.TInvLocation m_OpenShowFashionColorInv;

		/// <summary>
		/// Null until SetColorInfo is called.
		/// </summary>
		private ColorConfInfo mColorInfo;


	}
}
