/*
 * Tracks resource keys being loaded in a fixed pool of slots, each slot holding one key and a
 * bounded list of callbacks waiting for it. RegisterLoadingResource either joins an existing
 * non-full slot for the same key or claims a free one, and hooks the caller's batch completion to
 * mark that slot loaded. Update then drives every occupied slot each frame. A loaded slot fires
 * one waiting callback per update, then frees itself once drained. An unloaded slot is freed after
 * a timeout.
 */
using UnityEngine;
using ResourceLoader;

public class CSmallResourceLoadingWaiter  {
	public delegate GameObject CreateInstaceFromAsset(string key);
	public delegate void OnSmallResourceLoaded(string key);
	
	/// <summary>
	/// Static field initializers run before this instance initializer, so the array length already
	/// uses the configured limit.
	/// </summary>
	private SInfo[] mWaittingLine = new SInfo[WaitingInfoMaxLimit];
	
	private static int WaitingInfoMaxLimit = xyjClient.Setting.WaitingInfoMaxLimitOfFx;
	private static int InstanceWaiterMaxLimit = xyjClient.Setting.InstanceWaiterMaxLimitOfFx;
	public void Init()
	{
		for ( int i = 0; i < WaitingInfoMaxLimit; i++ )
		{
			mWaittingLine[i] = new SInfo();
			mWaittingLine[i].Init();
		}
	}
	
	public void Update(float deltaTime)
	{
		for ( int i = 0; i < WaitingInfoMaxLimit; i++ )
		{
			if ( mWaittingLine[i].IsEmpty() )
				continue;
			
			mWaittingLine[i].OnUpdate(deltaTime);
		}
	}
	
	public bool RegisterLoadingResource( string key, CreateInstaceFromAsset handleCreator, OnSmallResourceLoaded handleOnInstanceCreated, ref WWWLoaderBatch.BatchComplete loadComplete )
	{
		if ( string.IsNullOrEmpty(key) )
			return false;
		
		SInfo tmpInfo = null;
		// A value equal to the limit means no free slot was found. The loop runs downward, so
		// idxEmpty ends at the lowest free index.
		int idxEmpty = WaitingInfoMaxLimit;
		bool isExist = false;
		for ( int i = (WaitingInfoMaxLimit - 1); i >= 0; i-- )
		{
			// A full slot is skipped even if it holds this key, so the same key can occupy a
			// second slot.
			if ( mWaittingLine[i].IsFull() )
				continue;
			
			if ( mWaittingLine[i].IsEmpty() )
				idxEmpty = i;
			else if ( mWaittingLine[i].IsEqual(key) ) { tmpInfo = mWaittingLine[i]; isExist = true; break; }
		}
		// No callback is attached on this rejection, because it happens before loadComplete is
		// touched.
		if ( isExist == false && idxEmpty == WaitingInfoMaxLimit )
			return false;
		
		if ( isExist == false )
			tmpInfo = mWaittingLine[idxEmpty];
		
		// The slot's handler is added to the caller's batch callback before the slot is claimed,
		// so it stays attached even when the method then returns false. It only acts while the
		// slot still holds this key.
		loadComplete = loadComplete + delegate(WWWLoaderBatch loaderBatch) { if ( tmpInfo.IsEqual(key) ) tmpInfo.DelegateAssetLoaded(loaderBatch); };
		
		bool ret = false;
		// A freshly claimed slot starts its timeout clock with the first requirer. A joined slot
		// only appends.
		if ( tmpInfo.IsEmpty() )
		{
			ret = tmpInfo.LoadWaitingInfo( key, handleCreator, handleOnInstanceCreated );
			if ( ret == false )
				return false;
			return true;
		}
		
		ret = tmpInfo.TryAddRequirer(handleOnInstanceCreated);
		if ( ret == false )
			return false;
		
		return true;
	}
	
	public bool IsResourceLoading(string key)
	{
		if ( string.IsNullOrEmpty(key) )
			return false;
		
		for ( int i = 0; i < WaitingInfoMaxLimit; i++ )
		{
			if ( mWaittingLine[i].IsEmpty() )
				continue;
			
			if ( mWaittingLine[i].IsEqual( key ) )
				return true;
		}
		return false;
	}
	
	public class SInfo 
	{
		/// <summary>
		/// Compared against Time.time from the load start, not accumulated from deltaTime.
		/// </summary>
		private const float LoadTimeOutLimit = 5.0f;	// 5 seconds
		private string mKey;
		private OnSmallResourceLoaded[] mHandleInstanceCreated;
		private int mCurrentDelegateCount;
		private bool isInfoLoaded;
		private float mStartLoadingTime;
		
		public void Init()
		{	
			mKey = string.Empty;
			mHandleInstanceCreated = new OnSmallResourceLoaded[InstanceWaiterMaxLimit];
			mCurrentDelegateCount = 0;
			isInfoLoaded = false;
		}
		
		public void Clear()
		{
			mKey = string.Empty;
			mCurrentDelegateCount = 0;
			for (int i = 0; i < InstanceWaiterMaxLimit; i++)
			{
				mHandleInstanceCreated[i] = null;
			}
			isInfoLoaded = false;
			mStartLoadingTime = 0;
		}
		
		public bool IsEmpty()
		{
			// The empty key is the free-slot marker, which is why empty keys are refused
			// everywhere.
			if ( string.IsNullOrEmpty(mKey) )
				return true;
			return false;
		}
		
		public bool IsFull()
		{
			if ( IsEmpty() )
				return false;
		
			// Example: with a limit of 3 and three callbacks stored, the count is 3, which is not
			// below 3, so the slot is full.
			if ( mCurrentDelegateCount < InstanceWaiterMaxLimit )
				return false;
			return true;
		}
		
		public bool IsEqual( string key )
		{
			if ( string.IsNullOrEmpty(key) )
				return false;
			if ( key != mKey )
				return false;
			return true;
		}
		
		public bool LoadWaitingInfo( string key, CreateInstaceFromAsset handleCreator, OnSmallResourceLoaded handleOnInstanceCreated ) 
		{
			if ( !IsEmpty() )
				return false;
			
			if ( string.IsNullOrEmpty(key) )
				return false;
			
			if ( handleCreator == null )
				return false;
			
			if ( handleOnInstanceCreated == null )
				return false;
			
			mKey = key;
			mHandleInstanceCreated[0] = handleOnInstanceCreated;
			mCurrentDelegateCount = 1;
			mStartLoadingTime = Time.time;
			return true;
		}
		
		public bool TryAddRequirer(OnSmallResourceLoaded handleOnInstanceCreated)
		{
			if ( IsEmpty() )
				return false;
			if ( IsFull() )
				return false;
			
			mHandleInstanceCreated[mCurrentDelegateCount] = handleOnInstanceCreated;
			mCurrentDelegateCount++;
			
			return true;
		}
		
		public void OnUpdate(float deltaTime)
		{
			if ( IsEmpty() )
				return;
			
			if ( isInfoLoaded == false )
			{
				// Example: loading started at 10.0, so the slot is cleared on the first update at
				// or after 15.0. Its callbacks are dropped without being called.
				if ( Time.time >= (mStartLoadingTime + LoadTimeOutLimit) )
					Clear();
				return;
			}
			
			// The slot is freed one update after its last callback runs.
			if ( mCurrentDelegateCount == 0 ) 
			{
				Clear();
				return;
			}
			
			if ( mCurrentDelegateCount <= 0 )
				return;
			
			// Callbacks fire last-in first-out, one per update. Three requirers take three updates
			// to fire and a fourth to clear.
			if ( mHandleInstanceCreated[mCurrentDelegateCount - 1] != null )
			{	
				mHandleInstanceCreated[mCurrentDelegateCount - 1](mKey);
			}
			mHandleInstanceCreated[mCurrentDelegateCount - 1] = null;
			mCurrentDelegateCount--;
		}
		
		public void DelegateAssetLoaded(WWWLoaderBatch loaderBatch)
		{
			if ( IsEmpty() )
				return;
			
			// Only a completed batch sets the flag, and only Clear resets it.
			if ( loaderBatch == null || !loaderBatch.IsBatchLoadCompleted )
				return;
			
			isInfoLoaded = true;
		}
	}
}
