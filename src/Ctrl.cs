/// <summary>
/// Battle inputs, the ctrl of a BattleMsg relayed by the battle server (HeroManger.dispatchMsg).
/// 0 is no action (MsgManager skips it).
/// </summary>
public static class Ctrl
{
    public const int up = 1;                    //向右走
    public const int down = 2;                  //向左走
    public const int jump = 3;
    public const int stop = 4;
    public const int fire = 5;
    public const int fireByDeg = 6;
    public const int setAttackDeg = 7;
    public const int hurt = 8;
    public const int dead = 9;
    public const int revive = 10;
    public const int ArmySkill1 = 11;
    public const int ArmySkill2 = 12;
    public const int skill = 13;
    public const int Flash = 14;
    public const int movingDown = 15;
    public const int movingUp = 16;
    public const int showMapButton = 101;
    public const int refrushAttrAll = 201;      //同步校验
    public const int refrushAttrAllBegin = 202; //开局同步校验
    public const int changeBufferValue = 301;   //投票
    public const int changeHeadValue = 302;     //投降
    public const int clickNpcNo = 401;
}
