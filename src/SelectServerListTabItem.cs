/*
 * Builds the page tabs of the server list. Each tab view-model knows its page index and label, and
 * clicking a tab render hands that index to the list panel's selectTab.
 */
using UnityEngine;

public class SelectServerListTabItemVo : BaseTabItemVo
{
	public int tabIndex;

    public SelectServerListTabItemVo(int tabIndex)
    {
        this.tabIndex = tabIndex;
        // The label spans eight server numbers per page, e.g. tabIndex 2 gives "17-24区". The tab
        // is marked selected when its index equals the proxy's current tab.
        init(string.Format("{0}-{1}区", tabIndex * 8 + 1, tabIndex * 8 + 8), tabIndex == Proxy.selectServerProxy.selectedTabIndex);
    }
}

public class SelectServerListTabItem : BaseTabItem
{
	private SelectServerListTabItemVo selectServerListTabItemVo;

    protected override void onClickItem(GameObject go)
    {
        View.selectServerView.selectServerListPanel.selectTab(selectServerListTabItemVo.tabIndex);
    }

    public override void updateData(object data)
    {
        base.updateData(data);

        selectServerListTabItemVo = data as SelectServerListTabItemVo;
        if (selectServerListTabItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
		
    }
}
