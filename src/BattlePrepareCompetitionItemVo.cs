/*
 * Row data for ranking lists, built from arena, luck tree or competition records. Each constructor
 * turns the name, score and rank into strings.
 */
using UnityEngine;
using protocol;

public class BattlePrepareCompetitionItemVo
{
    public string name;
    public string score;
    public string rank;

    /// <summary>
    /// Builds an empty row with all three texts empty.
    /// </summary>
    public BattlePrepareCompetitionItemVo()
    {
        name = string.Empty;
        score = string.Empty;
        rank = string.Empty;
    }

    public BattlePrepareCompetitionItemVo(CommonArenaRank commonArenaRank)
    {
        if (commonArenaRank != null)
        {
            name = commonArenaRank.name;
            // Arena rows use value2 as the score.
            score = commonArenaRank.value2.ToString();
            rank = commonArenaRank.rank.ToString();
        }
        else
        {
            // A null record gives empty texts instead of throwing.
            name = string.Empty;
            score = string.Empty;
            rank = string.Empty;
        }
    }
    public BattlePrepareCompetitionItemVo(CommonLuckTreeRank commonArenaRank)
    {
        if (commonArenaRank != null)
        {
            name = commonArenaRank.name;
            // Luck tree rows use degree as the score.
            score = commonArenaRank.degree.ToString();
            rank = commonArenaRank.rank.ToString();
        }
        else
        {
            name = string.Empty;
            score = string.Empty;
            rank = string.Empty;
        }
    }
    public BattlePrepareCompetitionItemVo(CompetitionPlayer competitionPlayer)
    {
        if (competitionPlayer != null)
        {
            name = competitionPlayer.Name;
            // Competition rows take Score and Ranking.
            score = competitionPlayer.Score.ToString();
            rank = competitionPlayer.Ranking.ToString();
        }
        else
        {
            name = string.Empty;
            score = string.Empty;
            rank = string.Empty;
        }
    }
}
