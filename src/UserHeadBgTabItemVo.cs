/*
 * Tab data whose selected flag compares its type with the current head frame tab.
 */
using UnityEngine;

public class UserHeadBgTabItemVo : BaseTabItemVo {
    
    public int type;
    public UserHeadBgTabItemVo(string labName, int type) : base(labName,type == Proxy.userProxy.selectedHeadBgTab)
	{
        this.type = type;
    }
}
