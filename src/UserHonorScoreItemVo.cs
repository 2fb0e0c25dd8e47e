/*
 * Formats one honor score log entry into display strings. The time uses month-day hour:minute
 * without zero padding, so March 7 at 9:05 becomes "3-7 9:5".
 */
using System;
using protocol;

public class UserHonorScoreItemVo {
    public string labScore;
    public string labResson;
    public string labTime;
    public string labScoreChange;
    public UserHonorScoreItemVo(CommonHonorScoreLog commonHonorScoreLog) {
        DateTime dateTime = Proxy.timeProxy.getDateTime(commonHonorScoreLog.createTime);
        labTime = string.Format("{0}-{1} {2}:{3}", dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute);
        labScoreChange = commonHonorScoreLog.scoreChange.ToString();
        labScore = commonHonorScoreLog.curScore.ToString();
        labResson = commonHonorScoreLog.reason;
    }
}
