/// <summary>
/// How a property's value is applied (PBProperty.funcMode): modes 1 and 2 add a flat value,
/// modes 3 and 4 a percentage in hundredths (1250 is 12.5%).
/// </summary>
public enum AttributeFuncMode
{
    ATTRIBUTE_FUNC_MODE_FIXED = 1,
    ATTRIBUTE_FUNC_MODE_FIXED_SYNCHRONOUS = 2,
    ATTRIBUTE_FUNC_MODE_PERCENT_PLYR_BASE = 3,
    ATTRIBUTE_FUNC_MODE_PERCENT_RULE_BASE = 4,
}

/// <summary>
/// The weapon attack bounds among PBProperty.funcType values, which are CharPropertyType values.
/// </summary>
public enum AttributeFuncType
{
    ATTRIBUTE_FUNC_TYPE_MINPHYATK = CharPropertyType.CPT_PAttackMin,
    ATTRIBUTE_FUNC_TYPE_MAXPHYATK = CharPropertyType.CPT_PAttackMax,
    ATTRIBUTE_FUNC_TYPE_MINMATK = CharPropertyType.CPT_MAttackMin,
    ATTRIBUTE_FUNC_TYPE_MAXMATK = CharPropertyType.CPT_MAttackMax,
}
