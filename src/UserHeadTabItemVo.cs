/// <summary>
/// Tab data that is marked selected when its tab equals Proxy.userProxy.selectedHeadTab at
/// construction.
/// </summary>
public class UserHeadTabItemVo : BaseTabItemVo {
    public UserHeadTabEnum userHeadTabEnum;

    public UserHeadTabItemVo(string labName, UserHeadTabEnum userHeadTabEnum) : base(labName, userHeadTabEnum == Proxy.userProxy.selectedHeadTab, 0) {
        this.userHeadTabEnum = userHeadTabEnum;
    }
}
