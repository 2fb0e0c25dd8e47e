/*
 * Builds the New Year activity list window. On first show it wires the exchange panel and the
 * close and probability buttons, and binds a data group to a list of cell values owned by this
 * class. Each show refills that list from the proxy's sign-in table, starting at the first entry
 * whose day has not passed. It then sets the exchange red dot by comparing the held item count
 * with the required count. SpringActListProxy calls the two update methods again after a task
 * reward or an exchange, and both rely on fields that only init assigns.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpringActListLayer : UIBaseView
{
	
    /// <summary>
    /// Guards init so repeated show calls on the same instance do not add a second panel component
    /// or rebind the buttons.
    /// </summary>
    bool isInit = false;
	public SpringActListExchangePanel SpringActListExchangePanel;
    
    void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
		
		// Adds the exchange panel at runtime and seeds it with item, task, activity and count
		// values. NeedItemNum comes from event task entry 19002, so that key must exist in the
		// table.
		SpringActListExchangePanel = Utils.FindChild(transform, "SpringActListExchangePanel").gameObject.AddComponent<SpringActListExchangePanel>();
		SpringActListExchangePanel.NeedPropItemId = 103;
		SpringActListExchangePanel.ExchangeTaskId = 19002;
		SpringActListExchangePanel.CurActivty = protocol.FEATURE_TIME_KEY.CHINESE_NEW_YEAR_LIST;
		SpringActListExchangePanel.ExchangeNum = 4;
		SpringActListExchangePanel.NeedItemNum = BaseData.EventTaskBaseMap[19002].MonNum;
		
		UIButton Btn_exchange = Utils.FindChildByType<UIButton>(transform, "Btn_exchange");
        UIEventListener.Get(Btn_exchange.gameObject).onClick  =delegate(GameObject go)
		{
			SpringActListExchangePanel.show();
		};
		
		UIButton Btn_close = Utils.FindChildByType<UIButton>(transform, "Btn_close");
        UIEventListener.Get(Btn_close.gameObject).onClick = delegate(GameObject go)
        {
			Proxy.springActListProxy.hide();
			// Destroying the object means the next open builds a fresh instance, and init runs
			// again there.
			Destroy(this.gameObject);
        };
		
		Grid_actList = Utils.FindChildByType<DataGroup>(transform, "Grid_actList");
		// The data group is bound to this exact list object, so updateActListView must clear and
		// refill it in place rather than assign a new list.
		Grid_actList.init(actList, typeof(SpringActListCell));

		GameObject Btn_propility = Utils.FindChild(transform, "Btn_propility").gameObject;
		UIEventListener.Get(Btn_propility).onClick = delegate(GameObject go) 
		{
			Proxy.commonDesTipProxy.TitleStr = "概率公示";
			Proxy.commonDesTipProxy.CommonDesTipArr = Proxy.springActListProxy.probabilityArr;
			Proxy.commonDesTipProxy.show();
		};
		
		
		Img_redPoint = Utils.FindChildByType<UISprite>(Btn_exchange.transform, "Img_redPoint");
    }

    public override void show()
    {
        init();
        base.show();
		updateActListView();
		updateExchangeRedPoint();
		// The exchange panel starts hidden on every show.
		SpringActListExchangePanel.hide();
    }

	private List<SpringActListCellVo> actList = new List<SpringActListCellVo>();
	private DataGroup Grid_actList;
	
	public void updateActListView()
	{
		// Only the day of the month is compared, so sign-in entries are matched by day number
		// alone.
		int nowDay = Proxy.timeProxy.getNowDateTime().Day;
		bool findTime = false;
		actList.Clear();
		// Entries come in the proxy's Id order. Once one has Date >= today, it and every later
		// entry are added whatever their date. Example: dates 5, 6, 7 with today 6 give cells for
		// 6 and 7, with 6 marked as today. If every date is before today the list stays empty.
		for (int i = 0; i < Proxy.springActListProxy.NewYearSignBaseArr.Count; i++)
		{
			if (findTime) 
			{
				// The last argument is the same for every cell: whether task 19001 was taken at
				// least once. The dictionary indexer throws if no event-data reply has filled that
				// key yet.
				actList.Add(new SpringActListCellVo(Proxy.springActListProxy.NewYearSignBaseArr[i].Id, Proxy.springActListProxy.NewYearSignBaseArr[i].Date == nowDay,
				                Proxy.springActListProxy.list[19001].takeNum > 0));
			}
			else
			if (Proxy.springActListProxy.NewYearSignBaseArr[i].Date >= nowDay)
			{
				findTime = true;
				actList.Add(new SpringActListCellVo(Proxy.springActListProxy.NewYearSignBaseArr[i].Id, Proxy.springActListProxy.NewYearSignBaseArr[i].Date == nowDay,
				                Proxy.springActListProxy.list[19001].takeNum > 0));
			}
		}
		Grid_actList.flushData();
		SpringActListExchangePanel.hide();
	}
	
	public UISprite Img_redPoint;
	public void updateExchangeRedPoint()
	{
		// Example: 10 needed and 10 held turns the dot on; 9 held leaves it off.
		Img_redPoint.gameObject.SetActive(false);
		if (Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, SpringActListExchangePanel.NeedPropItemId) >= SpringActListExchangePanel.NeedItemNum) 
		{
			Img_redPoint.gameObject.SetActive(true);
		}
	}

}
