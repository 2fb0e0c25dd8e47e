/*
 * Carries the gift id that HeroPkItem sets just before showing the treasure tip.
 */
using UnityEngine;

public class HeroPkTreasureTipProxy : UIProxy<HeroPkTreasureTipView> {
    public int giftId;
}
