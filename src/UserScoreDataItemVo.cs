/*
 * Builds the display strings for one battle-type record, and battle type 0 is labelled as the
 * overall total.
 */
using protocol;

public class UserScoreDataItemVo {
    public string labWinrate;
    public string labCount;
    public string labName;
    public float percent;
    public UserScoreDataItemVo(CommonInfoScore commonInfoScore) {
        int win = commonInfoScore.winNum;
        int fightNum = commonInfoScore.fightNum;

        // Zero fights gives 0. For example, 7 wins of 20 gives 0.35, shown as "35.0%胜率".
        percent = fightNum == 0 ? 0 : (float)win / (float)fightNum;
        labName = commonInfoScore.battleType == 0 ? "总成绩" : Proxy.battleProxy.getBattleTypeName(commonInfoScore.battleType);
        labCount = string.Format("{0}场", commonInfoScore.fightNum);
        labWinrate = string.Format("{0:0.0}%胜率", percent * 100);
    }
}
