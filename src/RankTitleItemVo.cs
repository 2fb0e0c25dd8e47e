/*
 * Holds the rank id for a ranking title entry; the constructor leaves titelName unset.
 */
using protocol;
using UnityEngine;
//***************************标题VO**********************************
public class RankTitleItemVo
{
    public string titelName;
    public int rankId;
    public RankTitleItemVo(int rankId)
    {
        this.rankId = rankId;
    }
}
