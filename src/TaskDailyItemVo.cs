using UnityEngine;

public class TaskDailyItemVo
{

    public int Id;
    /// <summary>
    /// 名称
    /// </summary>
    public string TaskName;
    /// <summary>
    /// 描述
    /// </summary>					
    public string TaskDesc;
    /// <summary>
    /// 任务类型
    /// </summary>					
    public int TaskType;
    /// <summary>
    /// 条件数值
    /// </summary>				
    public int ConditionNum;

    /// <summary>
    /// 是否重复完成
    /// </summary>					
    public int IsRepeat;
    /// <summary>
    /// 完成奖励
    /// </summary>					
    public int TaskAward;

    public int TypeId;
        /// <summary>
        /// 数量
        /// </summary>	

    public int Num;

    /// <summary>
    /// 是否前往
    /// </summary>					
    public int isgo;

    /// <summary>
    /// 前往
    /// </summary>					
    public int go_ui;

    /// <summary>
    /// 活跃
    /// </summary>					
    public int Acti;

    /// <summary>
    /// 渠道
    /// </summary>
    public string QuDao;

    /// <summary>
    /// currentGoalNum is the progress, rewardState is true once claimed, and isGet means the goal
    /// has been reached.
    /// </summary>
    public int currentGoalNum;
    public bool rewardState;
    public bool isGet;


    /// <summary>
    /// Copies the static task config for this id, then adds live progress and claim state. An id
    /// missing from DailyTaskBaseMap throws.
    /// </summary>
    public TaskDailyItemVo(int id, int goalNum, bool rewardState)
    {
        Id = id;
        TaskName = BaseData.DailyTaskBaseMap[id].TaskName;
        TaskDesc = BaseData.DailyTaskBaseMap[id].TaskDesc;
        TaskType = BaseData.DailyTaskBaseMap[id].TaskType;
        ConditionNum = BaseData.DailyTaskBaseMap[id].ConditionNum;
        TaskAward = BaseData.DailyTaskBaseMap[id].TaskAward;
        TypeId = BaseData.DailyTaskBaseMap[id].TypeId;
        Num = BaseData.DailyTaskBaseMap[id].Num;
        isgo = BaseData.DailyTaskBaseMap[id].isgo;
        go_ui = BaseData.DailyTaskBaseMap[id].go_ui;
        Acti = BaseData.DailyTaskBaseMap[id].Acti;
        currentGoalNum = goalNum;
        this.rewardState = rewardState;
    }


}
