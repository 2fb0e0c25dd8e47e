/*
 * Holds the gift id, box ids, countdown seconds, diamond cost and open-button flag that
 * LuckyTreasureTipView reads.
 */
using UnityEngine;

public class LuckyTreasureTipProxy :UIProxy<LuckyTreasureTipView>
{
    public int giftId;
    public bool isShow;
    public int id;
	public int HuoId;
	public int time;
	public int diamCount;
	public LuckyTreasureTipProxy()
    {
        
    }
}
