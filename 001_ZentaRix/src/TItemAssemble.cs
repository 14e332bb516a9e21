/*
 * Bit flags; enBagEquip combines enEquip and enBag into 3.
 */
using T3Network;

public enum TItemAssemble   //队列
{
    enEquip = 1 << 0,
    enBag = 1 << 1,
    enBagEquip = enEquip | enBag,
    enRune = 1 << 2,   //元神栏
    enNone = 0,
}
