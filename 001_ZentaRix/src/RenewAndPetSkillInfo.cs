/// <summary>
/// Holds plain data records that move field by field through a BitMemStream. Each Serial method
/// passes its fields to the stream by ref in a fixed order, and that order must match the peer's
/// layout. PetSkillInfo holds counts of skills and gifts for five colour tiers.
/// </summary>
public class RenewInfo
{
    public uint mHonor = 0;
    public int mMoney = 0;

    /// <summary>
    /// Honor goes before money; swapping them would misread both fields.
    /// </summary>
    public void Serial(ref T3Network.BitMemStream bms)
    {
        bms.Serial(ref mHonor);
        bms.Serial(ref mMoney);
    }

    public uint GetHonor()
    {
        return mHonor;
    }

    public int GetMoney()
    {
        return mMoney;
    }
}

public class PetSkillInfo
{
    public int mWhilteSkillNB = 0;
    public int mGreenSkillNB = 0;
    public int mBlueSkillNB = 0;
    public int mPurpleSkillNB = 0;
    public int mOrangeSKillNB = 0;

    public int mWhiteGiftNB = 0;
    public int mGreenGiftNB = 0;
    public int mBlueGiftNB = 0;
    public int mPurpleGiftNB = 0;
    public int mOrangeGiftNB = 0;

    /// <summary>
    /// Skill counts come first and gift counts second, each running from white to orange.
    /// Reordering any field would shift every field after it.
    /// </summary>
    public void Serial(ref T3Network.BitMemStream bms)
    {
        bms.Serial(ref mWhilteSkillNB);
        bms.Serial(ref mGreenSkillNB);
        bms.Serial(ref mBlueSkillNB);
        bms.Serial(ref mPurpleSkillNB);
        bms.Serial(ref mOrangeSKillNB);

        bms.Serial(ref mWhiteGiftNB);
        bms.Serial(ref mGreenGiftNB);
        bms.Serial(ref mBlueGiftNB);
        bms.Serial(ref mPurpleGiftNB);
        bms.Serial(ref mOrangeGiftNB);
    }

}
