/*
 * Eight rank tabs with implicit values, personInfo 0 through intimate 7.
 */
using UnityEngine;

public enum RankTabEnum 
{
    personInfo,
    heroLen,
    Kill,
    Army,
    LuckyBag,
    HeroBattle,
    Score,
    intimate
}
