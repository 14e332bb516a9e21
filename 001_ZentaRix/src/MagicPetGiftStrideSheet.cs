/*
 * Same shape as the gift level-up wrapper, but over DfnMagicPetGiftStride. Serial fills the
 * definition and calls AfterSerial, GetMagicPetGiftStrideLevel returns its List, and the length
 * helper reports 0 instead of throwing when that List is null.
 */
using T3Network;
using System.Collections.Generic;

//幻兽的进阶表解析
public class MagicPetGiftStrideSheet : T3Sheets.EntitySheet
{
    private T3Sheets.DfnMagicPetGiftStride m2MagicPetGiftStride = new T3Sheets.DfnMagicPetGiftStride();

    public MagicPetGiftStrideSheet()
        : base()
    {
    }

    //反序列化
    public override bool Serial(ref MemStream memStream)
    {
        m2MagicPetGiftStride.Serial(ref memStream);
        AfterSerial();
        return true;
    }

    protected override bool BuildSheet()
    {
        return true;
    }

    public T3Sheets.DfnMagicPetGiftStrideLevel[] GetMagicPetGiftStrideLevel()
    {
        return m2MagicPetGiftStride.List;
    }

    public int GetMagicPetGiftStrideLevelLenth()
    {
        // A null List counts as zero levels, so callers can loop on the length without their own
        // null check.
        if (m2MagicPetGiftStride.List == null)
        {
            return 0;
        }

        return m2MagicPetGiftStride.List.Length;
    }
}
