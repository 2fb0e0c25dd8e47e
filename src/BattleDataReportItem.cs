/*
 * Pairs a report reason's index with its selected state and color. It renders the reason as a row
 * whose circle toggles the reason through the proxy.
 */
using UnityEngine;

public class BattleDataReportItemVo
{
	public string strColor;
	public bool selected;
	public int index;
	
	public BattleDataReportItemVo(int index)
	{
		this.index=index;
		// Selection is read only once, when the vo is built. The report panel therefore rebuilds
		// every vo after each change instead of updating them.
		selected=Proxy.battleDataProxy.selectedReports.Contains(index);
		strColor=selected?"2658e6":"2575b7";
	}
}

public class BattleDataReportItem : BaseItemRender {
	
	public GameObject selected;
	public GameObject circle;
	public UILabel labContent;
	public UILabel labTitle;
	private bool isInit;
	
	private BattleDataReportItemVo vo;
	
	private void init()
	{
		if (isInit)
			return;
		isInit = true;
		
		Utils.setUiItemWithSameName(this, new string[]{"labTitle","labContent","selected","circle"});

		UIEventListener.Get(circle).onClick=onClickCircle;
	}
	
	private void onClickCircle (GameObject target)
	{
		Proxy.battleDataProxy.selectReport(vo.index);
	}
	
	private void Awake()
	{
		init();
	}
	
	public override void updateData (object data)
	{
		base.updateData(data);
		init();
		vo=data as BattleDataReportItemVo;
		
		if(vo==null)
		{
			gameObject.SetActive(false);
			return;
		}

		gameObject.SetActive(true);	
		labTitle.color=Utils.hexToColor(vo.strColor);
		labContent.color=Utils.hexToColor(vo.strColor);
		selected.SetActive(vo.selected);
	}
}
