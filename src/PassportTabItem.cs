/*
 * Builds and renders the top-level passport tabs. A tab is highlighted when its enum matches the
 * proxy's selectedTab, and a click goes to PassportView.selectTab. That method returns early for
 * the already-selected tab, so clicking it again does nothing.
 */
using UnityEngine;

public class PassportTabItemVo : BaseTabItemVo
{
    public PassportTabEnum passportTabEnum;
    /// <summary>
    /// The selected flag is fixed at construction, so highlights change only when PassportView
    /// rebuilds the tab list.
    /// </summary>
    public PassportTabItemVo(string labName, PassportTabEnum passportTabEnum) : base(labName, passportTabEnum == Proxy.passportProxy.selectedTab, 0)
    {
        this.passportTabEnum = passportTabEnum;
    }
}

public class PassportTabItem : BaseTabItem
{
    private PassportTabItemVo passportTabItemVo;
    protected override void onClickItem(GameObject go)
    {
        Proxy.passportProxy.view.selectTab(passportTabItemVo.passportTabEnum);
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        passportTabItemVo = (data as PassportTabItemVo);
        if (passportTabItemVo == null)
        {
            base.gameObject.SetActive(false);
            return;
        }
        base.gameObject.SetActive(true);
    }
}
