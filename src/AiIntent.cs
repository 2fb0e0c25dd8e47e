using UnityEngine;

/// <summary>
/// AI movement intent. The values are implicit, so inserting a member renumbers every member after
/// it.
/// </summary>
public enum AiIntent
{
    //默认意图
    Default,
    //上楼
    UpFloor,
    //下楼
    DownFloor,
    //下跳
    DownJump,
    //上跳
    UpJump,
    //跳到适当位置
    OnJump,
    SearchJudian,
    SearchTower,
    SearchOre
}
