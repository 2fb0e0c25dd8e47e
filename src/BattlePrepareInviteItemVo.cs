/**
 * 战前准备界面邀请好友按钮界面条目数据结构
 */

using protocol;
using UnityEngine;

public class BattlePrepareInviteItemVo
{
    /**名称*/
    public string labName;    /**选中后显示选择光标的Bg*/
    public bool showSelect;    /**邀请的类型*/
    public CHAT_Type chatType;    /**字体颜色*/
    public Color nameColor;    /**构造方法*/
    public BattlePrepareInviteItemVo(string labName, CHAT_Type chatType, bool showSelect)
    {
        this.chatType = chatType;
        this.labName = labName;
        this.showSelect = showSelect;
        // The colour is derived only from showSelect, so a hover change needs a new instance to
        // switch the colour.
        nameColor = showSelect ? Utils.hexToColor("ffffff") : Utils.hexToColor("3f8eca");
    }
}
