/*
 * Pairs a weekly chest id and its claimed flag with the activity points that its WeekAwardBaseMap
 * entry requires.
 */
using UnityEngine;

public class TreasureItemVo
{
    public int BoxId;
    public bool rewardState;
    public int NeedActi;

    public TreasureItemVo(int id, bool rewardState)
    {
        this.BoxId = id;
        this.rewardState = rewardState;
        NeedActi = BaseData.WeekAwardBaseMap[BoxId].NeedActi;
    }
}
