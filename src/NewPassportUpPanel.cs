/*
 * Shows the panel for raising the passport grade: a diamond cost, an upgrade button that asks for
 * confirmation before sending a promotion request, and a present button that opens the friend
 * panel. Setup runs once through init. The reward preview of icons, hero models and names is built
 * only on the first show after passport info has arrived. Each show hides both sub-panels and
 * redraws the cost and button state from the proxy's current passport info.
 */
using protocol;


public class NewPassportUpPanel:UnityEngine.MonoBehaviour {

	/// <summary>
	/// Set once the preview has been built; until passport info is present, show keeps retrying the
	/// preview on later calls.
	/// </summary>
	private bool bFirstUpdate = false;

	public UnityEngine.GameObject btnUp;
	public UnityEngine.GameObject btnBack;
	public UnityEngine.GameObject btnPresent;
	
	private bool isInit = false;
	public NewPassportUpFriendPanel passportUpFriendPanel;
	public NewPassportUpPresentPanel passportUpPresentPanel;
	public BaseCostItem baseCostItem;
	public UIGrid btnGrid;

	private void init() {
		// Returning early keeps listeners and sub-panel components from being added twice.
		if(isInit){
			return;
		}
		isInit = true;
		Utils.addUIItemComponent (this,new string[]{"baseCostItem"});
		Utils.setUiItemWithSameName(this,new string[]{"btnPresent","btnUp"},"btnGrid");
		Utils.setUiItemWithSameName(this,new string[]{"baseCostItem","btnBack","btnGrid"});

		UIEventListener.Get(btnPresent).onClick = delegate(UnityEngine.GameObject go) {
			passportUpFriendPanel.show();
		};
		UIEventListener.Get(btnUp).onClick = delegate(UnityEngine.GameObject go) {
			// The confirm text reads the current grade's cost and the next grade's name; nothing
			// happens if passport info has not arrived.
			PassportInfoResponse passportInfoResponse = Proxy.newPassportProxy.passportInfoResponse;
			if(passportInfoResponse!=null){
				Proxy.errorcodeTipProxy.show(string.Format("确定花费{0}钻石将您的通行证档次提示至{1}吗？",
				                    Proxy.newPassportProxy.getGradeCost(passportInfoResponse.grade),
				                    Proxy.newPassportProxy.getGradeName(passportInfoResponse.grade+1)
				                    ),delegate() {
					// The request only fires from the confirm callback; the cancel callback does
					// nothing.
					new BaseRqst(MSG.PassportPromotion).send();
				},delegate () {

				});
			}
		};
		UIEventListener.Get(btnBack).onClick = delegate(UnityEngine.GameObject go) {
			hide();
		};
		passportUpFriendPanel = Utils.FindChild (transform, "passportUpFriendPanel").gameObject.AddComponent<NewPassportUpFriendPanel>();
		passportUpPresentPanel = Utils.FindChild (transform, "passportUpPresentPanel").gameObject.AddComponent<NewPassportUpPresentPanel>();
	}

	public void show() {
		init();
		gameObject.SetActive(true);
		passportUpFriendPanel.hide ();
		passportUpPresentPanel.hide ();
		redraw ();
		if(!bFirstUpdate && Proxy.newPassportProxy.passportInfoResponse!=null){
			string[] UpFreeDataList = BaseData.VariableBaseMap[92].stringValue.Split(';');
			string[] UpNeedPayDataList = BaseData.VariableBaseMap[93].stringValue.Split(';');

			// The parity of termId+1 picks the list: for termId 3, 4 is even so entry 92 is used,
			// and for termId 4 entry 93 is used.
			string[] ownDateData = (Proxy.newPassportProxy.passportInfoResponse.termId+1 )%2==0?UpFreeDataList:UpNeedPayDataList;

			BaseUserItem bubbleIcon = Utils.FindChild (transform, "bubbleIcon").gameObject.AddComponent<BaseUserItem> ();
			// Each list element is a comma pair. Element 3's second field feeds the bubble icon
			// and element 2's second field feeds the head icon; int.Parse throws if a field is not
			// numeric.
			BaseUserItemVo bubbleIconData = new BaseUserItemVo (string.Empty, 0L, 0, 0, int.Parse(ownDateData[3].Split (',') [1]));
			bubbleIcon.updateData (bubbleIconData);
			
			BaseUserItem headIcon = Utils.FindChild (transform, "headIcon").gameObject.AddComponent<BaseUserItem>();
			BaseUserItemVo headIconData = new BaseUserItemVo(string.Empty,0L,int.Parse(ownDateData[2].Split (',') [1]),0,0);
			headIcon.updateData( headIconData );

			UILabel addPassportExp = Utils.FindChild (transform, "Txt_addPassportExp").gameObject.GetComponent<UILabel> ();
			addPassportExp.text = "战斗获取通行证经验加成" + BaseData.PassportExtraExpBaseMap [5].ExtraExp;

			int own0 = int.Parse (ownDateData [0].Split (',') [0]);
			int own1 = int.Parse (ownDateData [1].Split (',') [0]);

			int own0Id = int.Parse (ownDateData [0].Split (',') [1]);
			int own1Id = int.Parse (ownDateData [1].Split (',') [1]);

			// When the first field is 5, the second field goes through getBaseSkinId before it is
			// used as the model and name id.
			if(own0 == 5){
				own0Id = Model.userVo.getBaseSkinId(own0Id);
			}
			if(own1 == 5){
				own1Id = Model.userVo.getBaseSkinId(own1Id);
			}

			UnityEngine.GameObject Img_heroBg1 = Utils.FindChild (transform, "Img_heroBg1").gameObject;
			HeroModelItem heroModelItemData1 =  Utils.FindChild (Img_heroBg1.transform, "heroModelItem").gameObject.AddComponent<HeroModelItem> ();
			heroModelItemData1.show (new HeroModelItemVo(own0Id,23));

			UnityEngine.GameObject Img_heroBg2 = Utils.FindChild (transform, "Img_heroBg2").gameObject;
			HeroModelItem heroModelItemData2 =  Utils.FindChild (Img_heroBg2.transform, "heroModelItem").gameObject.AddComponent<HeroModelItem> ();
			heroModelItemData2.show (new HeroModelItemVo(own1Id,23));

			UILabel nameLab1 = Utils.FindChild (Img_heroBg1.transform, "Txt_heroName").gameObject.GetComponent<UILabel> ();
			// A skin id missing from the table leaves the name empty rather than throwing.
			SkinIdBaseVo skinIdBaseVo1 = BaseData.SkinIdBaseMap.ContainsKey (own0Id)? BaseData.SkinIdBaseMap [own0Id] : null;
			nameLab1.text = skinIdBaseVo1!=null?skinIdBaseVo1.Name:string.Empty;
			UILabel nameLab2 = Utils.FindChild (Img_heroBg2.transform, "Txt_heroName").gameObject.GetComponent<UILabel> ();
			SkinIdBaseVo skinIdBaseVo2 = BaseData.SkinIdBaseMap.ContainsKey (own1Id)? BaseData.SkinIdBaseMap [own1Id] : null;
			nameLab2.text = skinIdBaseVo2!=null?skinIdBaseVo2.Name:string.Empty;
			bFirstUpdate = true;
		}
	}
	public void hide() {
		gameObject.SetActive(false);
	}
	public void redraw() {
		redrawInfo();
		redrawBtn ();
	}

	private void redrawInfo() {
		BaseCostItemVo vo = null;
		PassportInfoResponse passportInfoResponse = Proxy.newPassportProxy.passportInfoResponse;
		if(passportInfoResponse!=null){
			// Below grade 1 the cost shown is for the current grade; otherwise it is the cost of
			// grade 0. With no passport info a null vo is passed.
			vo = passportInfoResponse.grade<1?new BaseCostItemVo(ITEM_TYPE.DIAM,Proxy.newPassportProxy.getGradeCost(passportInfoResponse.grade)):new BaseCostItemVo(ITEM_TYPE.DIAM,Proxy.newPassportProxy.getGradeCost(0));
		}
		baseCostItem.updateData(vo);
	}

	private void redrawBtn(){
		PassportInfoResponse passportInfoResponse = Proxy.newPassportProxy.passportInfoResponse;
		if(passportInfoResponse!=null){
			// The upgrade button is visible only below grade 1, and with no passport info its
			// state is left as it was. The grid is repositioned either way to reflow the buttons.
			btnUp.SetActive(passportInfoResponse.grade<1);
		}
		btnGrid.Reposition ();
	}

}
