/// <summary>
/// Tab entry for the passport view. Its data object carries a tab enum and is marked selected when
/// that enum equals the proxy's selectedTab at build time. A click forwards the enum to the view's
/// selectTab only while the view is active in the hierarchy, and the item hides itself when given
/// anything other than its data type.
/// </summary>
public class NewPassportV2TabItemVo : BaseTabItemVo
{
    public PassportTabEnum passportTabEnum;

    /// <summary>
    /// The selected flag is fixed when this object is built, so the tab list must be rebuilt to
    /// move the highlight.
    /// </summary>
    public NewPassportV2TabItemVo(string labName, PassportTabEnum passportTabEnum)
        : base(labName, passportTabEnum == Proxy.newPassportV2Proxy.selectedTab)
    {
        this.passportTabEnum = passportTabEnum;
    }
}

public class NewPassportV2TabItem : BaseTabItem
{
    NewPassportV2TabItemVo passportTabItemVo;

    protected override void onClickItem(UnityEngine.GameObject go)
    {
        if (Proxy.newPassportV2Proxy.view != null && Proxy.newPassportV2Proxy.view.gameObject.activeInHierarchy)
        {
            Proxy.newPassportV2Proxy.view.selectTab(this.passportTabItemVo.passportTabEnum);
        }
    }

    override public void updateData(object data)
    {
        base.updateData(data);
        passportTabItemVo = data as NewPassportV2TabItemVo;
        if (passportTabItemVo == null)
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
        }
    }
}
