namespace T3Network
{
	/// <summary>
	/// Array sizes of the client database, as its description (DBXMLManager) gives them.
	/// </summary>
	public static class DBNodeCount
	{
		public static int INVENTORY_BAG__COUNT
		{
			get { return DBXMLManager.GetInstance().GetCount("INVENTORY_BAG"); }
		}
	}
}
