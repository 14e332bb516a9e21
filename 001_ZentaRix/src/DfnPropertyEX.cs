/// <summary>
/// Bundles a property type id, a bonus-method code and a value, all filled by the constructor.
/// </summary>
public class DfnPropertyEX
{
    public uint PropertyType; //属性类型
    public int ProFuc; //属性加成方式
    public int Value;//属性值

    public DfnPropertyEX(uint _PropertyType, int _ProFuc, int _Value)
    {
        PropertyType = _PropertyType;
        ProFuc = _ProFuc;
        Value = _Value;
    }
}
