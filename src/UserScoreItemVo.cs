/*
 * Formats a score entry. The background sprite name is built from the battle type, so type 3 gives
 * "type_3".
 */
using protocol;

public class UserScoreItemVo {
    public string labScore;
    public string labRank;
    public string bg;
    public UserScoreItemVo(CommonInfoScore commonInfoScore) {
        bg = string.Format("type_{0}", (int)commonInfoScore.battleType);
        labRank = string.Format("{0}名", commonInfoScore.index);
        labScore = string.Format("{0}分", commonInfoScore.score);
    }
}
