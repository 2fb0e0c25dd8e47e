/*
 * Describes one top tab: it is selected when its enum equals the proxy's selected tab, which also
 * picks the sub tip colour. The sub tip is shown for the battle and in-game prop tabs, but their
 * two sub-tabs are only listed while that tab is selected, so an unselected tab carries an empty
 * sub list.
 */
using System.Collections.Generic;
using UnityEngine;

/**
 * 标题数据
 */
public class UserTabItemVo : BaseTabItemVo
{
    public UserTabEnum userTabEnum;
    public Color subTipColor;
    public bool showSubTip;
    public List<UserTabSubItemVo> userTabSubItemVos = new List<UserTabSubItemVo>();
    
    public UserTabItemVo(string labName, UserTabEnum userTabEnum)
    : base(labName, userTabEnum == Proxy.userProxy.selectedTab)
    {
        this.userTabEnum = userTabEnum;
        subTipColor = selected ? Utils.hexToColor("AB6900FF") : Utils.hexToColor("206EB2FF");

        showSubTip = userTabEnum == UserTabEnum.propInnerGame || userTabEnum == UserTabEnum.battle;
        userTabSubItemVos.Clear();
        if (userTabEnum == UserTabEnum.battle)
        {
            if (selected)
            {
                userTabSubItemVos.Add(new UserTabSubItemVo(UserTabSubEnum.battleInfo));
                userTabSubItemVos.Add(new UserTabSubItemVo(UserTabSubEnum.battleHistory));
            }
        }
        else if (userTabEnum == UserTabEnum.propInnerGame)
        {
            if (selected)
            {
                userTabSubItemVos.Add(new UserTabSubItemVo(UserTabSubEnum.setPerformance));
                userTabSubItemVos.Add(new UserTabSubItemVo(UserTabSubEnum.defeatEffect));
            }
        }
    }

}
