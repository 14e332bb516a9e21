/// <summary>
/// Row of the daily charge panel: a PayAwardItem filled from the content of a per-day charge
/// event, titled by the event's activity type.
/// </summary>
internal class ChargePerDayItem : PayAwardItem
{
    public void SetIEventBase(CChargeActExContent content, IEventBase eventBase, int chargeSum)
    {
        if (eventBase == null)
        {
            return;
        }
        SetIEventBase(content, eventBase.GetActivityType(), chargeSum);
    }
}
