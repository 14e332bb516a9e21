namespace Common
{
	/// <summary>
	/// Common Base Type for Sync under.
	/// </summary>
	public class BaseType
	{
		/// <summary>
		/// dataset invaild index.
		/// </summary>
		public const uint INVALID_DATASET_INDEX = 0x00FFFFFF;
	}
}
