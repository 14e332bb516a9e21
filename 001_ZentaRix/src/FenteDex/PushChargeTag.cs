namespace FenteDex
{
    /// <summary>
    /// ChargeInfo.Tag of a charge entry. An entry with no tag (0) shows its Info with the
    /// "chargeGive" bonus text; NoGive shows no bonus text and hides the bonus background; Draw
    /// shows Info alone.
    /// </summary>
    public enum PushChargeTag
    {
        NoGive = 1,
        Draw = 2,
    }
}
