/*
 * Wraps one DfnMagicPetGiftLevelUp definition. Serial fills it from the shared stream, calls
 * AfterSerial and returns true whatever was read, and GetMagicPetGiftLevelUpTable exposes the
 * definition's List of level-up rows.
 */
using T3Network;
using System.Collections.Generic;

//幻兽的升级表解析
public class MagicPetGiftLevelUpTableSheet : T3Sheets.EntitySheet
{
    private T3Sheets.DfnMagicPetGiftLevelUp m2MagicPetGiftLevelUp = new T3Sheets.DfnMagicPetGiftLevelUp();

    public MagicPetGiftLevelUpTableSheet()
        : base()
    {
    }

    //反序列化
    public override bool Serial(ref MemStream memStream)
    {
        m2MagicPetGiftLevelUp.Serial(ref memStream);
        AfterSerial();
        return true;
    }

    /// <summary>
    /// BuildSheet has no extra work here and reports success.
    /// </summary>
    protected override bool BuildSheet()
    {
        return true;
    }

    public T3Sheets.DfnMagicPetGiftLevelUpTable[] GetMagicPetGiftLevelUpTable()
    {
        return m2MagicPetGiftLevelUp.List;
    }
}
