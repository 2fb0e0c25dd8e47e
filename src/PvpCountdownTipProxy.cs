/*
 * Listens for the final-competition notice, stores a deep copy of it, and shows the countdown tip
 * only while the final's start time is still ahead. The view and the time helpers all read the
 * stored infoResponse. The helpers split the current competition's configured FinalCsTime string
 * into tokens and pick the date and round entries.
 */
using protocol;

public class PvpCountdownTipProxy : UIProxy<PvpCountdownTipView>
{
    public CompetitionFinalNotifyInfoResponse infoResponse = new CompetitionFinalNotifyInfoResponse();
    public PvpCountdownTipProxy()
    {
        MsgManager.Instance.addEventListener(MSG.CompetitionFinalNotifyInfo, new VelvitroEvent(onCompetitionFinalNotifyInfo), EventPriority.PROXY);
    }
    void onCompetitionFinalNotifyInfo(GameEventArgs e)
    {
        var response = (e.data as Message).response.competitionFinalNotifyInfoResponse;
        // A serialized deep copy, so infoResponse shares no references with the incoming message.
        // The start-time check below reads this copy.
        infoResponse = Utils.DeepCopyWithBinarySerialize<CompetitionFinalNotifyInfoResponse>(response);
        if (Proxy.timeProxy.getTimeSpan(Proxy.pvpCountdownTipProxy.infoResponse.finalCompetitionUnix).TotalSeconds <= 0)
        {
            return;
        }
        Proxy.pvpCountdownTipProxy.show();
    }
    //判断有没有进入巅峰赛
    public bool isCompetitionMenber()
    {
        var timeSpan = Proxy.timeProxy.getTimeSpan(Proxy.pvpCountdownTipProxy.infoResponse.finalCompetitionUnix);
        return timeSpan.TotalSeconds > 0;
    }
    /// <summary>
    /// FinalCsTime is split on space, '|', '#', ',' and '-'. Token 1 is taken as the date and token
    /// 2 × round as that round's time, so round 2 reads token 4.
    /// </summary>
    public string getTheCompetitionTime(bool needDate)
    {
        var finalCsTime = BaseData.TopCompetitionBaseMap[infoResponse.competitionId].FinalCsTime;
        char[] COOL_DOWN_CHARS = new char[] { ' ', '|', '#', ',', '-' };

        var baseDatas = finalCsTime.Split(COOL_DOWN_CHARS);
        string str = string.Empty;
        if (needDate)
        {
            str += baseDatas[1]+" ";
        }

        str += baseDatas[2 * infoResponse.round];
        return str;
    }
    public string getTheCompetitionTimeForMatchBoard(bool needDate)
    {
        var finalCsTime = BaseData.TopCompetitionBaseMap[infoResponse.competitionId].FinalCsTime;
        char[] COOL_DOWN_CHARS = new char[] { ' ', '|', '#', ',', '-' };

        var baseDatas = finalCsTime.Split(COOL_DOWN_CHARS);
        string str = string.Empty;
        if (needDate)
        {
            // Only the date token is used: '/' becomes 月 and 日 is appended, so 3/15 becomes 3月15日.
            // With needDate false the result is empty.
            str += baseDatas[1].Replace("/", "月") + "日 ";
        }

        return str;
    }
    /// <summary>
    /// When 2 × round is past the last token, only the date part, or an empty string, is returned.
    /// </summary>
    public string getTheCompetitionTime(int round, bool needDate)
    {
        var finalCsTime = BaseData.TopCompetitionBaseMap[infoResponse.competitionId].FinalCsTime;
        char[] COOL_DOWN_CHARS = new char[] { ' ', '|', '#', ',', '-' };

        var baseDatas = finalCsTime.Split(COOL_DOWN_CHARS);
        string str = string.Empty;
        if (needDate)
        {
            str += baseDatas[1] + " ";
        }

        if (baseDatas.Length > 2 * round)
        {
            str += baseDatas[2 * round];
        }
        return str;
    }
}
