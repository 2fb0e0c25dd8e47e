/*
 * Renders one player row in the post-battle scoreboard: rank and MVP sprites, a row of result
 * icons, a VIP badge and three button pairs for adding a friend, liking and reporting. updateData
 * reads the row's vo, the proxy's current state and its added, liked and reported uid lists to
 * decide which button of each pair shows. The click handlers update those proxy lists and then ask
 * the battle data view to redraw its grid, so each row is drawn again from the new list contents.
 * Pressing the row opens the result tip panel beside it, and releasing hides it.
 */
using UnityEngine;
using protocol;

public class BattleDataDetailItem : BattleDataItem
{

	public UISprite rank;
	public UISprite mvp;
	public GameObject btnAddedFriend;
	public GameObject btnThumbUped;
	public GameObject btnReported;
	public GameObject btnAddFriend;
	public GameObject btnThumbUp;
	public GameObject btnReport;
	public DataGroup resultGrid;
	
	/// <summary>
	/// Set by updateData. The click and press handlers read it, so they rely on a non-null vo
	/// having been shown first.
	/// </summary>
	private BattleDataDetailItemVo battleDataDetailItemVo;
	public BaseVip vip;

	protected override void initItem()
	{
		base.initItem();
		
		Utils.setUiItemWithSameName(this,new string[]{"resultGrid" , "mvp" , "rank"},"");
		Utils.setUiItemWithSameName(this,new string[]{"btnAddFriend","btnThumbUp","btnReport" , "btnAddedFriend","btnThumbUped","btnReported"},"btn");
		Utils.addUIItemComponent(this, new string[]{"vip"});
		
		resultGrid.init(null,typeof(BattleDataResultItem));
		
		UIEventListener.Get(btnAddFriend).onClick=onClickAddFriend;
		UIEventListener.Get(btnThumbUp).onClick=onClickThumbUp;
		UIEventListener.Get(btnReport).onClick=onClickReport;
		
		UIEventListener.Get(gameObject).onPress+=onPressItem;
	}
	
	/// <summary>
	/// Robots get no friend request sent, but their uid is still added to the list, so the row
	/// switches to the added button like any other.
	/// </summary>
	private void onClickAddFriend(GameObject go)
	{
		if (!battleDataDetailItemVo.isRobot)
		{
			new FriendApplyRqst(battleDataDetailItemVo.uid).send();
		}

		Proxy.battleDataProxy.addedFriendList.Add(battleDataDetailItemVo.uid);
		Proxy.textTipProxy.addText("好友请求已经发送");
		View.battleDataView.redrawDataGrid();
	}

	private void onClickThumbUp(GameObject go)
	{
		new BattleLikeRqst(battleDataDetailItemVo.uid,Model.battleRecordVo.battleRecord.battleType,Model.userVo.uid).send();
		Proxy.battleDataProxy.thumbUpedList.Add(battleDataDetailItemVo.uid);
		Proxy.textTipProxy.addText("点赞成功！");
		View.battleDataView.redrawDataGrid();
	}

	private void onClickReport(GameObject go)
	{
		Proxy.battleDataProxy.startReport(battleDataDetailItemVo.uid);
	}

	private void onPressItem(GameObject go,bool isPress)
	{
		// The tip shows only on press and only when the row has result types; a release, or a row
		// with none, hides the tip.
		if (isPress && battleDataDetailItemVo.battleResultTypes.Count > 0)
		{
			Vector3 top=resultGrid.views[0].transform.position;
			// The offset is in the panel's local space. For a left-team row with 3 results, x =
			// 132 + 3*22 = 198 and y = -(3*12 - 4) = -32. Right-team rows always use x = -156, and
			// their background is flipped.
			float centerX=battleDataDetailItemVo.isLeftTeam?(132f+battleDataDetailItemVo.battleResultTypes.Count*22f):-156f;
			float centerY=-(battleDataDetailItemVo.battleResultTypes.Count*12f-4);
			Vector3 center=new Vector3(centerX,centerY);
			View.battleDataView.battleDataResultTipPanel.show(battleDataDetailItemVo.battleResultTypes,!battleDataDetailItemVo.isLeftTeam,top,center);
		}else
		{
			View.battleDataView.battleDataResultTipPanel.hide();
		}
	}
	
	public override void updateData (object data){
		base.updateData(data);
		init();

		battleDataDetailItemVo=data as BattleDataDetailItemVo;
		// A null or non-matching vo hides the row instead of drawing it.
		if(battleDataDetailItemVo==null){
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);
		BattleDataState battleDataState=Proxy.battleDataProxy.currentState;
		mvp.gameObject.SetActive(battleDataDetailItemVo.isMvp);
		mvp.spriteName=battleDataDetailItemVo.strMvp;
		rank.spriteName=battleDataDetailItemVo.strRank;
		rank.gameObject.SetActive(battleDataDetailItemVo.showRank);
		resultGrid.flushData(battleDataDetailItemVo.resultList);
		
		// Each action has a pair of buttons. The active button shows while the uid is not yet in
		// the proxy list, and the done button shows once it is. Both stay hidden outside the
		// matching state and on the player's own row.
		btnAddFriend.SetActive(battleDataState==BattleDataState.addFriend 
		                       && 
		                       !Proxy.battleDataProxy.addedFriendList.Contains(battleDataDetailItemVo.uid) 
		                       && 
		                       !battleDataDetailItemVo.isSelf);
		btnAddedFriend.SetActive(battleDataState==BattleDataState.addFriend 
		                        && 
		                        Proxy.battleDataProxy.addedFriendList.Contains(battleDataDetailItemVo.uid) 
		                        && 
		                        !battleDataDetailItemVo.isSelf);
		
		btnThumbUp.SetActive(battleDataState==BattleDataState.thumbUp
		                       && 
		                       !Proxy.battleDataProxy.thumbUpedList.Contains(battleDataDetailItemVo.uid) 
		                       && 
		                       !battleDataDetailItemVo.isSelf);
		btnThumbUped.SetActive(battleDataState==BattleDataState.thumbUp
		                        && 
		                        Proxy.battleDataProxy.thumbUpedList.Contains(battleDataDetailItemVo.uid) 
		                        && 
		                        !battleDataDetailItemVo.isSelf);
		
		btnReport.SetActive(battleDataState==BattleDataState.report
		                       && 
		                       !Proxy.battleDataProxy.reportedList.Contains(battleDataDetailItemVo.uid) 
		                       && 
		                       !battleDataDetailItemVo.isSelf);
		btnReported.SetActive(battleDataState==BattleDataState.report
		                        && 
		                        Proxy.battleDataProxy.reportedList.Contains(battleDataDetailItemVo.uid) 
		                        && 
		                        !battleDataDetailItemVo.isSelf);
		vip.updateData(new BaseVipVo(battleDataDetailItemVo.vipLevel,battleDataDetailItemVo.blueVipType,battleDataDetailItemVo.blueVipLevel,
			battleDataDetailItemVo.isBlueYearVip,labName,true));
	}
	
}
