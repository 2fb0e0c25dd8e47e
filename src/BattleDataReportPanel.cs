/*
 * Runs the report dialog for the player in currentReportUID: a title with the player's name, six
 * reason rows and a free-text input. reportGrid is bound once to reportList, and redrawReportGrid
 * refills that same list and flushes the grid, so the list object must not be replaced. Sending
 * adds the uid to reportedList and redraws the scoreboard, so the row shows its reported button.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;


public class BattleDataReportPanel : MonoBehaviour {
	
	public UILabel labTitle;
	public List<BattleDataReportItemVo> reportList=new List<BattleDataReportItemVo>();	
	public UIInput inputInfo;
	public GameObject btnReport;
	public GameObject btnClose,btnCancel;
	public DataGroup reportGrid;
	private bool isInit;
	
	private void init()
	{
		if (isInit)
			return;
		isInit = true;	

		Utils.setUiItemWithSameName(this, new string[]{"labTitle"},"title");
		Utils.setUiItemWithSameName(this, new string[]{"inputInfo"},"inputInfo");
		Utils.setUiItemWithSameName(this, new string[]{"btnCancel","reportGrid" , "btnReport" , "btnClose"});
		
		reportGrid.init(reportList, typeof(BattleDataReportItem));
		
		UIEventListener.Get(btnCancel).onClick = onClickCancel;
		UIEventListener.Get(btnReport).onClick = onClickReport;
		UIEventListener.Get(btnClose).onClick = onClickClose;
	}
	
	private void onClickCancel(GameObject go)
	{
		hide();
	}
	
	private void onClickReport(GameObject go)
	{
		BattleRecordUser battleRecordUser = Model.battleRecordVo.getBattleRecordUser(Proxy.battleDataProxy.currentReportUID);
		// Robots get no request sent, but their uid is still marked as reported, the same as for
		// real players.
		if (!battleRecordUser.isRobot)
		{
			new BattleReportRqst(Proxy.battleDataProxy.currentReportUID,Model.battleRecordVo.battleRecord.battleType,Proxy.battleDataProxy.selectedReports,inputInfo.value,Model.battleVo.battleId).send();
		}
		Proxy.battleDataProxy.reportedList.Add(Proxy.battleDataProxy.currentReportUID);
		Proxy.textTipProxy.addText("举报成功");
		View.battleDataView.redrawDataGrid();
		hide();
	}
	
	private void onClickClose(GameObject go)
	{
		hide();
	}
	
	private void Awake()
	{
		init();
	}
	
	public void show()
	{
		init();
		this.gameObject.SetActive(true);
		redraw();
	}
	
	public void hide()
	{
		this.gameObject.SetActive(false);
	}
	
	public void redraw()
	{
		redrawTitle();
		redrawReportGrid();
		redrawInput();
	}
	
	private void redrawTitle()
	{
		string strName=string.Empty;
		BattleRecordUser battleRecordUser=Model.battleRecordVo.getBattleRecordUser(Proxy.battleDataProxy.currentReportUID);
		// An unknown uid leaves the name blank instead of failing.
		if (battleRecordUser!=null)
		{
			strName=battleRecordUser.name;
		}
		labTitle.text=string.Format("您正在举报{0}",strName);
	}
	
	public void redrawReportGrid()
	{
		reportList.Clear();
		// There are always six reasons, indices 0-5. Building a new vo each time picks up the
		// latest selectedReports.
		for (int i = 0; i < 6; i++)
		{
			reportList.Add(new BattleDataReportItemVo(i));
		}
		reportGrid.flushData();
	}
	
	private void redrawInput()
	{
		inputInfo.value=string.Empty;
		// The label's text is set after the value is cleared, so the empty field shows a prompt.
		inputInfo.label.text="输入你想说的话";
	}
	
}
