namespace Common
{
	/// <summary>
	/// How an additional property's value applies (AdditionalProperty.funcMode). Modes 1 and 2 are
	/// flat values; modes 3 and 4 are stored in hundredths of a percent (see WingAttributeItem).
	/// </summary>
	public enum TPropertyMode
	{
		PROPERTY_ADD_CONSTANT = 1,
		PROPERTY_ADD_CLIENT_PRE = 2,
		PROPERTY_ADD_PERCENT = 3,
		PROPERTY_ADD_RANK = 4,
	}
}
