/*
 * Builds the recall screen: a bar of four top tabs, an optional row of sub-tabs and four content
 * panels, plus the view models and item renderers each grid uses. Tab and sub-tab clicks write the
 * selection into olderRecallProxy and then redraw. redrawTabPanel hides every panel, shows the
 * selected one and sends the info request; the proxy handles the response, fills the data and
 * redraws that panel again. Renderers read proxy state directly. Take clicks send a request and
 * mark the proxy entry as taken before the response arrives.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using protocol;

public class OlderRecallView : ModuleBaseView {
    public GameObject btnBack;	//返回

	public UIScrollView tabScrollView;     //tab的滚动区域
	public UITable tabGroup;      //按钮容器

    public DataGroup tabGrid;	//tab容器
	public DataGroup subTabGrid;  //子tab容器 

	public List<RecallTabItemVo> tabList; //tab表
	public List<RecallSubTabItemVo> subTabList;  //子tab表

	public OlderRecallContentPanel contentPanel;		        //底图背景
	public RecallWelfarePanel recallWelfarePanel;	            //召回福利（老玩家）
	public RecallRebatePanel recallRebatePanel;	                //召回返利（老玩家）
	public ComeBackWelfarePanel comeBackWelfarePanel;	        //回归福利（回归玩家）
	public ComeBackQuestPanel comeBackQuestPanel;	            //回归任务（回归玩家）

	/// <summary>
	/// Guards init, so Awake and any later call wire the listeners and grids only once.
	/// </summary>
	bool isInit = false; 

	private void init(){
		if (isInit) {
			return;
		}
		isInit = true;

		Utils.addUIItemComponent(this, new string[] { "contentPanel", "recallWelfarePanel","recallRebatePanel", "comeBackWelfarePanel", "comeBackQuestPanel" });
		Utils.setUiItemWithSameName(this, new string[] { "btnBack", "tabScrollView" });  
		Utils.setUiItemWithSameName(this, new string[] { "tabGroup" }, "tabScrollView");
		Utils.setUiItemWithSameName(this, new string[]{"tabGrid","subTabGrid"},"tabScrollView/tabGroup");
		UIEventListener.Get (btnBack).onClick = onClickBack; 

		// The grids receive tabList and subTabList here. Later redraws clear and refill these same
		// list objects and call flushData, rather than replacing them.
		tabGrid.init(tabList, typeof(RecallTabItem));
		subTabGrid.init(subTabList, typeof(RecallSubTabItem));   
    }

	private void onClickBack(GameObject go){
		Proxy.olderRecallProxy.hide ();
    }




	/// <summary>
	/// Source of the top tabs. redrawTabGrid turns each entry into a RecallTabItemVo on every
	/// redraw.
	/// </summary>
	private Dictionary<OlderRecallEnum, string> tab2Name = new Dictionary<OlderRecallEnum, string> {
		{ OlderRecallEnum.recallWelfare,                "召回福利" },
		{ OlderRecallEnum.recallRebate,           "召回返利" },
		{ OlderRecallEnum.comeBackWelfare, "回归福利" },
		{ OlderRecallEnum.comeBackQuest,     "回归任务" }
	};

	public OlderRecallView()
	{
		tabList = new List<RecallTabItemVo> ();   //tab数据
		subTabList = new List<RecallSubTabItemVo> ();  //子tab数据
	} 

	private void Awake(){
		init ();
	} 

	/// <summary>
	/// The tabs and the selected panel are redrawn first; then the tab table is repositioned and
	/// the scroll view reset each time the screen opens.
	/// </summary>
	public override void show(){ 
		base.show ();  
		Proxy.userMoneyProxy.show (); 
		redraw ();   
		redrawDefault (); 

	}
	
	public override void hide(){ 
		base.hide (); 
		Proxy.userMoneyProxy.hide ();
	}

	public void selectTab(OlderRecallEnum olderRecallTabEnum){
		// Clicking the tab that is already selected does nothing, so no info request is sent
		// again.
		if (Proxy.olderRecallProxy.selectedTab == olderRecallTabEnum) {
			return;
		}
		Proxy.olderRecallProxy.selectedTab = olderRecallTabEnum;

		redraw ();    
	}

	public void selectSubTab(INVITE_TASK_TYPE inviteTaskType){
		// A sub-tab change sends no request. It only redraws the quest panel and sub-grid from the
		// inviteeQuestList already held.
		if (Proxy.olderRecallProxy.inviteTaskType == inviteTaskType) {
			return;
		}
		Proxy.olderRecallProxy.inviteTaskType = inviteTaskType;

		redrawTheSubGrid ();
	}

	private void redrawDefault(){   
		tabGroup.Reposition ();   
		tabScrollView.ResetPosition ();
		contentPanel.show(); 
	}

	/// <summary>
	/// The proxy also calls this after invitee quest data arrives. The tab table is repositioned
	/// after the sub-grid refills.
	/// </summary>
	public void redrawTheSubGrid(){
		comeBackQuestPanel.redraw ();
		redrawSubGrid ();    
		tabGroup.Reposition ();    
	}

	private void redraw(){ 
		redrawTabInfo ();   
	}   

	private void redrawTabInfo(){  
		redrawTabGrid ();
		redrawSubGrid ();
		redrawTabPanel (); 
	}

	private void redrawSubGrid(){
		// For any tab other than comeBackQuest, the list stays empty and is flushed empty.
		subTabList.Clear ();

		if (Proxy.olderRecallProxy.selectedTab == OlderRecallEnum.comeBackQuest) {  
			for(int i=0;i<Proxy.olderRecallProxy.inviteeQuestList.Count;i++){
				// Each label comes from titleContent. Each selected flag comes from comparing the
				// task type with the proxy's inviteTaskType, so that field must be set before this
				// loop runs.
				subTabList.Add(new RecallSubTabItemVo(titleContent(Proxy.olderRecallProxy.inviteeQuestList[i].taskType), Proxy.olderRecallProxy.inviteeQuestList[i].taskType));  
			}   
		} 

		subTabGrid.flushData();
	}

	/// <summary>
	/// All four panels are hidden before the switch, so only the selected one stays visible.
	/// </summary>
	private void redrawTabPanel(){  
		contentPanel.redraw (); 
		recallWelfarePanel.hide ();
		recallRebatePanel.hide ();
		comeBackWelfarePanel.hide ();  
		comeBackQuestPanel.hide ();  

		switch (Proxy.olderRecallProxy.selectedTab) { 
			case OlderRecallEnum.recallWelfare:
				recallWelfarePanel.show ();  
			new BaseRqst(protocol.MSG.InviteInvitorRewardInfo).send();
			break;
			case OlderRecallEnum.recallRebate:
				recallRebatePanel.show ();   
				new BaseRqst(protocol.MSG.InviteRechargeBackInfo).send();
				break;
			case OlderRecallEnum.comeBackWelfare:
				comeBackWelfarePanel.show (); 
				 
				// The invitor request is sent only when isOlder is set. Otherwise the panel shows
				// whatever the proxy already holds.
				if(Proxy.olderRecallProxy.isOlder)
				new BaseRqst(protocol.MSG.InviteCodeInvitor).send(); 
				break;
			case OlderRecallEnum.comeBackQuest:
				comeBackQuestPanel.show ();   

				// Without isOlder, no server data is requested. A default list with zero progress
				// is built from the task table and drawn at once.
				if (!Proxy.olderRecallProxy.isOlder) {  

					resetDefaultInviteList (); 
					View.olderRecallView.comeBackQuestPanel.redraw ();
					View.olderRecallView.redrawTheSubGrid ();
				}

				// With isOlder, the server list replaces the current data when the response
				// reaches the proxy, which also redraws the panel and the sub-grid.
				if (Proxy.olderRecallProxy.isOlder)
					new BaseRqst (protocol.MSG.InviteInviteeRewardInfo).send ();   

				break;
			default:
				break;
		}
	}

	//重置数据
	private void resetDefaultInviteList(){
		// Rebuilds inviteeQuestList with exactly three groups, in the order login, first win, team
		// battle, even when a group receives no tasks.
		Proxy.olderRecallProxy.inviteeQuestList.Clear ();
		CommonInviteeRewardInfo LOGIN = new CommonInviteeRewardInfo ();
		CommonInviteeRewardInfo FIRST_WIN = new CommonInviteeRewardInfo ();
		CommonInviteeRewardInfo TEAM_BATTLE = new CommonInviteeRewardInfo ();

		LOGIN.taskType = INVITE_TASK_TYPE.LOGIN;
		FIRST_WIN.taskType = INVITE_TASK_TYPE.FIRST_WIN;
		TEAM_BATTLE.taskType = INVITE_TASK_TYPE.TEAM_BATTLE;

		// Each table entry becomes an untaken task with num 0 and limitNum equal to its table Num;
		// entries whose TaskType matches none of the three are dropped. For example, key 12 with
		// TaskType FIRST_WIN and Num 3 becomes id 12, num 0, limitNum 3 in the FIRST_WIN group.
		foreach (var item in BaseData.InviteTaskBaseMap) {
			InviteTaskBaseVo temp = item.Value; 
			CommonInviteTask inviteTask = new CommonInviteTask ();
			inviteTask.boxTaked = false;
			inviteTask.num = 0;
			inviteTask.limitNum = temp.Num;
			inviteTask.id = item.Key; 

			switch (temp.TaskType) {
			case (int)INVITE_TASK_TYPE.LOGIN:
				LOGIN.list.Add (inviteTask);
				break;

			case (int)INVITE_TASK_TYPE.FIRST_WIN:
				FIRST_WIN.list.Add (inviteTask);
				break;

			case (int)INVITE_TASK_TYPE.TEAM_BATTLE:
				TEAM_BATTLE.list.Add (inviteTask);
				break;
			default:
				break;
			}
		}

		Proxy.olderRecallProxy.inviteeQuestList.Add (LOGIN);
		Proxy.olderRecallProxy.inviteeQuestList.Add (FIRST_WIN);
		Proxy.olderRecallProxy.inviteeQuestList.Add (TEAM_BATTLE);
	}

	/// <summary>
	/// Each tab's selected flag is computed inside RecallTabItemVo from the proxy's selectedTab, so
	/// selectTab sets that field before calling redraw.
	/// </summary>
	private void redrawTabGrid() {  
		tabList.Clear();
		 
		foreach(KeyValuePair<OlderRecallEnum,string> kvp in tab2Name) { 
			OlderRecallEnum tabEnum = kvp.Key;
			string labName = kvp.Value;

			tabList.Add(new RecallTabItemVo(labName, tabEnum));  
		}

		tabGrid.flushData();
	}



	/// <summary>
	/// 标题
	/// </summary>
	/// <returns>The content.</returns>
	/// <param name="inviteTaskType">Question task type.</param>
	private string titleContent(INVITE_TASK_TYPE inviteTaskType){
		// A task type outside the three cases falls through to an empty label.
		string temp = string.Empty;
		switch ((int)inviteTaskType) { 
			case (int)INVITE_TASK_TYPE.LOGIN:
				temp = string.Format ("连续登陆");
				break;

			case (int)INVITE_TASK_TYPE.FIRST_WIN:
				temp = string.Format ("首胜次数");
				break;

			case (int)INVITE_TASK_TYPE.TEAM_BATTLE:
				temp = string.Format ("好友组队");
				break;
			default:
				break;
		}
		return temp;
	}
}

/// <summary>
/// The two constructors fill different fields. The reward form sets bgTitle and id. The name/uid
/// form sets bgTitle and uid and leaves id at 0.
/// </summary>
public class RecallRebateItemVo{
	public string bgTitle;  //标题
	public string uid;  //标记uid
	public int id;

	/// <summary>
	/// 返利
	/// </summary>
	/// <param name="commonRechargeBackReward"></param>
	public RecallRebateItemVo(CommonRechargeBackReward commonRechargeBackReward){
		bgTitle = commonRechargeBackReward.name;
		id = commonRechargeBackReward.backRewardId;
	}

	public RecallRebateItemVo(string name,string uid){
		 this.bgTitle = name;
		 this.uid = uid;
	}
}

public class RecallRebateItem: BaseItemRender{
	public UILabel bgTitle;   

	RecallRebateItemVo vo;
	private bool isInit = false;  

	private void init(){
		if (isInit)
			return;
		isInit = true; 

		Utils.setUiItemWithSameName (this, new string[]{"bgTitle"});

		UIEventListener.Get(gameObject).onClick = onClick;
	}

	/// <summary>
	/// Sends the take request and removes the entry from the proxy list at once. The grid is
	/// rebuilt when the take response makes the proxy redraw the rebate panel.
	/// </summary>
	private void onClick(GameObject go){
		new InviteRechargeBackTakeRqst (vo.id).send ();
		Proxy.olderRecallProxy.removeRechargeList (vo.id);  

	}

	/// <summary>
	/// This renderer has no Awake, so init is called from here; the isInit guard keeps it to one
	/// run.
	/// </summary>
	public override void updateData(object data){
		init ();
		base.updateData (data);
		vo = data as RecallRebateItemVo;
		// Null data, or data of another type, hides the item.
		if(vo==null){
			gameObject.SetActive (false);
			Debug.Log ("执行第一步");
			return;
		}

		Debug.Log ("执行第二步");
		gameObject.SetActive (true);


		bgTitle.text = string.Format("来自{0}的充值返利",vo.bgTitle);
	}
}

public class RecallRebatePanel : MonoBehaviour {
	public GameObject empty;
	public UIScrollView luckBagScroll;  
	public DataGroup luckBagGrid;

	public List<RecallRebateItemVo> rebateList = new List<RecallRebateItemVo>();

	private bool isInit = false;
	
	private void init(){
		if (isInit){
			return;
		}
		isInit = true;
        

		Utils.setUiItemWithSameName (this, new string[]{ "empty", "luckBagScroll" });
		Utils.setUiItemWithSameName (this, new string[]{ "luckBagGrid" }, "luckBagScroll");
		luckBagGrid.init (rebateList, typeof(RecallRebateItem));
	}

	private void Awake(){
		init ();
	} 

	public void show(){ 
		gameObject.SetActive (true);
		redraw ();
	}

	public void redraw(){ 
		redrawTheLuckBagGrid ();
		// The empty marker follows the proxy list, not rebateList; both have the same count after
		// the rebuild above.
		empty.SetActive (Proxy.olderRecallProxy.rechargeBackList.Count <= 0);
	} 

	private void redrawTheLuckBagGrid(){ 
		rebateList.Clear ();

		Debug.Log (Proxy.olderRecallProxy.rechargeBackList.Count);
		for (int i = 0; i < Proxy.olderRecallProxy.rechargeBackList.Count; i++) {
            
			rebateList.Add (new RecallRebateItemVo (Proxy.olderRecallProxy.rechargeBackList [i]));      
		}

		luckBagGrid.flushData(); 
		luckBagScroll.ResetPosition();
	}

	public void hide(){ 
		gameObject.SetActive (false);
	} 
}

public class RecallSubTabItemVo : BaseTabItemVo
{
	public INVITE_TASK_TYPE currentTabEnum;
	/// <summary>
	/// The selected flag is fixed when the model is built. A later change to inviteTaskType shows
	/// only after redrawSubGrid rebuilds the list.
	/// </summary>
	public RecallSubTabItemVo(string labName,INVITE_TASK_TYPE inviteTaskType): base(labName, inviteTaskType == Proxy.olderRecallProxy.inviteTaskType)
	{
		this.currentTabEnum = inviteTaskType;
	}
}

public class RecallSubTabItem : BaseTabItem
{
	private RecallSubTabItemVo vo;
	
	protected override void onClickItem(GameObject go)
	{
		View.olderRecallView.selectSubTab (vo.currentTabEnum);
	}
	
	public override void updateData(object data)
	{
		base.updateData (data);
		vo = data as RecallSubTabItemVo;
		if (vo == null)
		{
			gameObject.SetActive(false); 
			return;
		}
		gameObject.SetActive(true);
	}
 }

public class RecallTabItemVo : BaseTabItemVo
{
	public OlderRecallEnum currentTabEnum;
	/// <summary>
	/// As with sub-tabs, the selected flag is taken from the proxy's selectedTab at construction
	/// time.
	/// </summary>
	public RecallTabItemVo(string labName, OlderRecallEnum olderRecallEnum): base(labName, olderRecallEnum == Proxy.olderRecallProxy.selectedTab)
	{
		this.currentTabEnum = olderRecallEnum;
	}
}

public class RecallTabItem : BaseTabItem
{
	private RecallTabItemVo vo;
	public UILabel labSelected;
	public UILabel lab;

	protected override void initItem()
	{
		base.initItem ();
		Utils.setUiItemWithSameName (this, new String[]{"labSelected", "lab"});
	}

	protected override void onClickItem(GameObject go)
	{
		View.olderRecallView.selectTab (vo.currentTabEnum);
	}
	
	public override void updateData(object data)
	{
		base.updateData (data);
		vo = data as RecallTabItemVo;
		if (vo == null)
		{
			gameObject.SetActive(false); 
			return;
		}
		gameObject.SetActive(true);

		//设置界面状态
		if (vo.currentTabEnum == OlderRecallEnum.comeBackQuest) {
			// Only the comeBackQuest tab toggles its labels by selection; every other tab hides
			// both labels.
			lab.gameObject.SetActive (!vo.selected);
			labSelected.gameObject.SetActive (vo.selected);
			return;
		} 
		lab.gameObject.SetActive (false);
		labSelected.gameObject.SetActive (false);
	}
}
//召回福利礼包物品模型
public class RecallWelfareGiftItemVo {
	public bool boxTaked;

	public RecallWelfareGiftItemVo (bool boxTaked){
		this.boxTaked = boxTaked;
	}
} 

//召回福利（老玩家）礼包物品  
public class RecallWelfareGiftItem: BaseItemRender {
	public UISprite giftBg;
	public UISprite ok;
	public UILabel giftText;

	RecallWelfareGiftItemVo vo;

	/// <summary>
	/// This init has no guard, so it runs on Awake and again on every updateData. onClick is
	/// assigned rather than added, so repeated runs still leave one handler.
	/// </summary>
	void init(){
		Utils.setUiItemWithSameName (this, new string[]{ "giftBg", "ok" , "giftText" }); 
		UIEventListener.Get (gameObject).onClick = onClick;
	}

	/// <summary>
	/// Checks run in order: box already taken, then enough bound invitees. The bound count is the
	/// number of invitorRewardList entries with a non-empty uid, and the box at index needs at
	/// least index + 1 of them. For example, with 2 bound, indexes 0 and 1 pass and index 2 shows
	/// the tip.
	/// </summary>
	void onClick(GameObject go){

		//容错提示
		if (vo.boxTaked) {  
			Proxy.textTipProxy.addText ("无法领取奖励");
			return;
		} else if (Proxy.olderRecallProxy.invitorRewardList.FindAll (x => !string.IsNullOrEmpty (x.userBrief.uid)).Count < index + 1) {  
			//已经绑定的老玩家数量小于当前点击数量   
			Proxy.textTipProxy.addText ("继续加油邀请老玩家");  
			return;
		}

		// The request carries the 1-based box number. The local flag is set immediately, and the
		// proxy redraws the panel from boxTakedList when the response arrives.
		new InviteInvitorRewardBackNumTakeRqst (index+1).send (); 
		Proxy.olderRecallProxy.boxTakedList [index] = true;
	}

	void Awake(){
		init ();
	}

	public override void updateData (object data) {
		base.updateData (data); 

		init ();
		vo = data as RecallWelfareGiftItemVo;
		if(vo==null){
			gameObject.SetActive (false);
			return;
		}

		gameObject.SetActive (true);
		ok.gameObject.SetActive (vo.boxTaked);    
		// The sprite name and the text both use index + 1; for example, index 0 gives sprite
		// playerGift1 and shows the bound count over 1.
		giftBg.spriteName = string.Format("playerGift{0}",index+1);    

		giftText.text = string.Format("召回{0}/{1}人", (Proxy.olderRecallProxy.invitorRewardList.FindAll (x => !string.IsNullOrEmpty (x.userBrief.uid) ).Count), index+1);     
	}
}

//召回福利（老玩家） 
public class RecallWelfarePanel : MonoBehaviour {  
	public GameObject btnComeBack;  

	public UISprite progressBar;  
	public UILabel inviteCodeText;

	public DataGroup itemGrid;
	public DataGroup giftGrid;

	public List<RecallWelfareGiftItemVo> giftList = new List<RecallWelfareGiftItemVo>(); 
	public List<RecallWelfareUserItemVo> userList = new List<RecallWelfareUserItemVo>();
	
	private bool isInit = false;
	
	private void init(){
		if (isInit) {
			return;
		}
		isInit = true;

		Utils.setUiItemWithSameName (this, new string[] { "itemGrid", "giftGrid", "inviteCodeText"});
		Utils.setUiItemWithSameName (this, new string[]{ "btnComeBack"}, "buttom");
		Utils.setUiItemWithSameName (this, new string[]{"progressBar" }, "progress");

		itemGrid.init (userList, typeof(RecallWelfareUserItem));
		giftGrid.init (giftList,typeof(RecallWelfareGiftItem)); 
		// The button copies the proxy's inviteCode to the clipboard and shows a tip.
		UIEventListener.Get (btnComeBack).onClick = onClickCopy; 
	}

	private void onClickCopy(GameObject go){ 
		Proxy.textTipProxy.addText ("成功复制邀请码");
		NGUITools.clipboard = Proxy.olderRecallProxy.inviteCode;  
	}
	
	private void Awake(){
		init ();
	}

	public void show(){  
		gameObject.SetActive (true);
		redraw ();
	}

	public void redraw(){
		redrawTheGiftGrid ();      
		redrawTheUserGrid (); 
		redrawTheProgress ();
		redrawTheCodeText ();
	}

	private void redrawTheCodeText(){
		inviteCodeText.text = "邀请码：" + Proxy.olderRecallProxy.inviteCode;
	}

	private void redrawTheProgress(){             
		// Counts the taken boxes and subtracts one, with a count of 0 or 1 giving 0; fillAmount is
		// that result over 2. For example, 3 taken gives a full bar, 2 taken gives 0.5 and 1 taken
		// gives 0.
		int boxLength = (Proxy.olderRecallProxy.boxTakedList.FindAll (x => {bool temp = true;return x == temp;}).Count) > 1 ? (Proxy.olderRecallProxy.boxTakedList.FindAll (x => {bool temp = true;return x == temp;}).Count) - 1 : 0;

		progressBar.fillAmount = (float)(boxLength) / 2; 
	}

	private void redrawTheGiftGrid () {

		giftList.Clear ();
		// One gift model per boxTakedList entry, carrying only its taken flag.
		for (int i = 0; i < Proxy.olderRecallProxy.boxTakedList.Count; i++) { 
			
			giftList.Add(new RecallWelfareGiftItemVo(Proxy.olderRecallProxy.boxTakedList[i])); 
		}
		
		giftGrid.flushData(); 
	}

	private void redrawTheUserGrid(){
		userList.Clear ();
		//召回老玩家奖励列表  

		for(int i=0;i<Proxy.olderRecallProxy.invitorRewardList.Count;i++){
			userList.Add(new RecallWelfareUserItemVo(Proxy.olderRecallProxy.invitorRewardList[i]));
		}
		itemGrid.flushData();
    }

	public void hide(){
		gameObject.SetActive (false);
	}
}

//召回福利玩家模型
public class RecallWelfareUserItemVo : BaseUserItemVo{   
	public CommonInviteeForInvitorReward userInfo = new CommonInviteeForInvitorReward();

	/// <summary>
	/// The base receives the user brief, while userInfo keeps the whole entry so the renderer can
	/// read days, limit and taken state.
	/// </summary>
	public RecallWelfareUserItemVo (CommonInviteeForInvitorReward item) : base(item.userBrief) {   
		userInfo = Utils.DeepCopyWithBinarySerialize (item);
	}
}

//召回福利（老玩家） 玩家item
public class RecallWelfareUserItem : BaseUserItem {
	public MailRewardItem mailRewardItem;
	public UILabel timeText;
	public UILabel contentText;

	public UILabel labNull;    //无玩家  

	public GameObject btnGet;   

	RecallWelfareUserItemVo vo; 

	protected override void initItem(){
		base.initItem ();

		Utils.addUIItemComponent (this, new string[]{ "mailRewardItem" });
		Utils.setUiItemWithSameName (this, new string[]{ "timeText" , "contentText","btnGet" ,"labNull"});
 
		UIEventListener.Get (btnGet).onClick = onClickGet;
	}

	/// <summary>
	/// Checks run in order: already taken, empty slot with no uid, then too few login days. For
	/// example, limitDays 7 with continuousLoginDays 3 shows a tip asking for 4 more days.
	/// </summary>
	void onClickGet(GameObject go){    
		//容错提示
		if (vo.userInfo.boxTaked) {  
			Proxy.textTipProxy.addText ("奖励已经领取");  
			return;
		}else if(string.IsNullOrEmpty(vo.userInfo.userBrief.uid)){
			Proxy.textTipProxy.addText ("邀请老玩家即可获取奖励");  
			return;
		}else if (vo.userInfo.continuousLoginDays < vo.userInfo.limitDays) {  
			Proxy.textTipProxy.addText (string.Format("对方再登陆{0}天即可获取奖励",vo.userInfo.limitDays - vo.userInfo.continuousLoginDays));  
			return;
		}

		// The request is keyed by the invitee uid, and the proxy entry with that uid is marked
		// taken before the response arrives. The response handler then redraws the panel from the
		// proxy list.
		new InviteInvitorRewardLoginTakeRqst (vo.userInfo.userBrief.uid).send (); 
		Proxy.olderRecallProxy.invitorRewardList.Find (x => x.userBrief.uid == vo.userInfo.userBrief.uid).boxTaked = true;
    }

	public override void updateData(object data){
		base.updateData (data); 
		vo = data as RecallWelfareUserItemVo; 

		if (vo == null) {
			gameObject.SetActive(false);  
			return;
		}

		gameObject.SetActive (true);  
		// An entry without a uid is an empty slot: labNull shows and the login-day text hides.
		labNull.gameObject.SetActive (string.IsNullOrEmpty (vo.userInfo.userBrief.uid));   
		timeText.gameObject.SetActive (!string.IsNullOrEmpty (vo.userInfo.userBrief.uid));   
		 
		timeText.text = string.Format("已经连续登陆{0}天",vo.userInfo.continuousLoginDays);
		contentText.text = string.Format("对方登陆{0}天即可领取", vo.userInfo.limitDays);

		//固定领取 100005（宝箱）的奖励
		foreach (var temp in BaseData.GiftBaseMap[100005])
		{ 
			// Each entry of gift 100005 becomes a CommonItem passed to mailRewardItem, so every
			// invitee row gets the same reward data.
			CommonItem item = new CommonItem();
			item.ItemId = temp.ItemId;
			item.ItemType = (ITEM_TYPE)temp.ItemType;
			item.ItemNum = temp.ItemNum;

			mailRewardItem.updateData(new MailRewardItemVo(item,item.ItemNum));
		}
	}
}
