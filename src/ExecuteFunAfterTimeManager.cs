/*
 * Runs callbacks after a delay, once, a set number of times, or without end (repeat count -1).
 * Each entry accumulates frame time in its own mUpdate and fires when the delay is reached. The
 * manager keeps new entries in a pending list and moves them into the active list only after
 * ticking, so adding an entry from inside a callback is safe. Ids come from a static counter
 * shared by all managers. Removal only marks an entry, and the next manager update drops it.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class ExecteFunAfterTimeInfo
{
    int id;
    float delayTime;
    float tmpTime;
    int repeatTimes;
    public bool WillbeRemove;
    GameUtil.CallFunc callFunc;

    public int Id
    {
        get { return id; }
    }

    public ExecteFunAfterTimeInfo(float delayTime, GameUtil.CallFunc callFunc, int repeatTimes = 1)
    {
        // The id is read before addExcuteFunAfterTime increments the counter, so the first entry
        // gets 1, the next 2, and so on.
        id = ExecuteFunAfterTimeManager.IdStep;
        this.delayTime = delayTime;
        this.repeatTimes = repeatTimes;
        this.callFunc = callFunc;
        this.tmpTime = 0f;
        WillbeRemove = false;
    }

    public void mUpdate(float deltTime)
    {
        if (!WillbeRemove)
        {
            // A repeat count of 0, or a negative count other than -1, never fires and never marks
            // itself for removal.
            if (repeatTimes ==-1 || repeatTimes > 0)
            {
                tmpTime += deltTime;
                if (tmpTime >= delayTime)
                {
                    // Subtracting keeps the overshoot for the next cycle instead of resetting to
                    // zero. However large deltTime is, the callback runs at most once per update.
                    tmpTime -= delayTime;
                    callFunc();
                    if(repeatTimes != -1)
                    {
                        repeatTimes--;
                        if (repeatTimes == 0)
                        {
                            // With a count of 1, the entry fires once and then marks itself, so
                            // the manager drops it on its next update.
                            WillbeRemove = true;
                        }
                    }
                   
                }
            }
            
        }
    }
}

public class ExecuteFunAfterTimeManager
{
    List<ExecteFunAfterTimeInfo> executeFunAfterTimeInfoArr = new List<ExecteFunAfterTimeInfo>();
    List<ExecteFunAfterTimeInfo> preAddExecuteFunAfterTimeInfoArr = new List<ExecteFunAfterTimeInfo>();
    static int idStep = 1;
    public static int IdStep
    {
        get{ return idStep; }
    }

    public void mUpdate(float deltTime)
    {
        // Marked entries are pruned in reverse, so RemoveAt does not shift indices still to be
        // visited.
        for (int i = executeFunAfterTimeInfoArr.Count - 1; i >= 0; i--)
        {
            if (executeFunAfterTimeInfoArr[i].WillbeRemove)
            {
                executeFunAfterTimeInfoArr.RemoveAt(i);
            }
        }

        for (int i = preAddExecuteFunAfterTimeInfoArr.Count - 1; i >= 0; i--)
        {
            if (preAddExecuteFunAfterTimeInfoArr[i].WillbeRemove)
            {
                preAddExecuteFunAfterTimeInfoArr.RemoveAt(i);
            }
        }

        // Only active entries are ticked. Entries moved in below are first ticked on the following
        // update, so a new entry starts counting one frame late.
        for (int i=0; i < executeFunAfterTimeInfoArr.Count; i++){
            executeFunAfterTimeInfoArr[i].mUpdate(deltTime);
        }

        executeFunAfterTimeInfoArr.AddRange(preAddExecuteFunAfterTimeInfoArr);
        preAddExecuteFunAfterTimeInfoArr.Clear();
    }

    public int addExcuteFunAfterTime(float delayTime, GameUtil.CallFunc callFunc, int repeatTimes = 1)
    {
        ExecteFunAfterTimeInfo excuteFunInfo = new ExecteFunAfterTimeInfo(delayTime, callFunc, repeatTimes);
        idStep += 1;
        preAddExecuteFunAfterTimeInfoArr.Add(excuteFunInfo);
        return excuteFunInfo.Id;
    }

    /// <summary>
    /// The id is searched in both lists, because an entry added this frame is still pending.
    /// </summary>
    public void removeExcuteFunAfterTimeById(int id)
    {
        for (int i = 0; i < executeFunAfterTimeInfoArr.Count; i++)
        {
            if (executeFunAfterTimeInfoArr[i].Id == id)
            {
                executeFunAfterTimeInfoArr[i].WillbeRemove = true;
                break;
            }
        }

        for (int i = 0; i < preAddExecuteFunAfterTimeInfoArr.Count; i++)
        {
            if (preAddExecuteFunAfterTimeInfoArr[i].Id == id)
            {
                preAddExecuteFunAfterTimeInfoArr[i].WillbeRemove = true;
                break;
            }
        }
    }

    public void removeAllExcuteFunAfterTime()
    {
        executeFunAfterTimeInfoArr.Clear();
        preAddExecuteFunAfterTimeInfoArr.Clear();
    }

    //经常这么用会导致id重复
    public void resetIdStep()
    {
        idStep = 1;
    }
}
