/*
 * Renders one level row of the passport reward track: up to three reward slots and a status badge
 * for that level. updateData runs init on first use, then hides every slot and badge before
 * turning on the ones that apply, since the same item can be given different data. The level's
 * free row fills slot 1 and its paid row fills slots 2 and 3. The badge compares the level with
 * the player's level and claimed progress.
 */
using protocol;
public class NewPassportV2RewardItemVo {
	public int level;
	public NewPassportV2RewardItemVo(int level){
		this.level = level;
	}
}

public class NewPassportV2RewardItem : BaseItemRender {

	private bool isInit = false;
	private NewPassportV2RewardItemVo passportRewardItemVo;
	
	public UnityEngine.GameObject passportRewardDetailItem1;
	public UnityEngine.GameObject passportRewardDetailItem2;
	public UnityEngine.GameObject passportRewardDetailItem3;
	public RewardItem rewardItem1;
	public RewardItem rewardItem2;
	public RewardItem rewardItem3;

	private UnityEngine.GameObject Img_levelBg;
	private UnityEngine.GameObject Img_canGet;
	private UnityEngine.GameObject Img_hadGet;
	private UILabel Txt_lv1;
	private UILabel Txt_lv2;


	private void init() {
		if(isInit){
			return;
		}
		isInit = true;
		Utils.setUiItemWithSameName (this, new string[]{"passportRewardDetailItem1",
			"passportRewardDetailItem2",
			"passportRewardDetailItem3"});
		// Each reward render is added as a new component under its detail item, which is why init
		// must run only once.
		rewardItem1 = Utils.FindChild (passportRewardDetailItem1.transform, "rewardItem").gameObject.AddComponent<RewardItem> ();
		rewardItem2 = Utils.FindChild (passportRewardDetailItem2.transform, "rewardItem").gameObject.AddComponent<RewardItem> ();
		rewardItem3 = Utils.FindChild (passportRewardDetailItem3.transform, "rewardItem").gameObject.AddComponent<RewardItem> ();
		Img_levelBg = Utils.FindChildByType<UnityEngine.GameObject>(transform,"Img_levelBg");
		Img_canGet = Utils.FindChildByType<UnityEngine.GameObject>(transform,"Img_canGet");
		Img_hadGet = Utils.FindChildByType<UnityEngine.GameObject>(transform,"Img_hadGet");
		Txt_lv1 = Utils.FindChildByType<UILabel> (Img_levelBg.transform, "Txt_lv");
		Txt_lv2 = Utils.FindChildByType<UILabel> (Img_hadGet.transform, "Txt_lv");
	}

	public override void updateData (object data) {
		base.updateData(data);
		init();
		passportRewardItemVo = data as NewPassportV2RewardItemVo;
		if(passportRewardItemVo == null){
			gameObject.SetActive(false);
			return;
		} 
		// Every call overwrites the proxy's dragIndex, so it holds the value from the most
		// recently updated item; level 10 gives 8.
		Proxy.newPassportV2Proxy.dragIndex = passportRewardItemVo.level - 2;

		gameObject.SetActive(true);
		passportRewardDetailItem1.SetActive (false);
		passportRewardDetailItem2.SetActive (false);
		passportRewardDetailItem3.SetActive (false);
		Img_levelBg.SetActive (false);
		Img_canGet.SetActive (false);
		Img_hadGet.SetActive (false);

		// When passport info is missing, these defaults treat the player as grade 0, level 1, with
		// nothing claimed.
		int grade = 0;
		int lv = 1;
		int awardNormal = 0;
		int awardGood = 0;
		if(Proxy.newPassportV2Proxy.passportInfoResponse!=null){
			grade = Proxy.newPassportV2Proxy.passportInfoResponse.grade;
			lv = Proxy.newPassportV2Proxy.passportInfoResponse.lv;
			awardNormal = Proxy.newPassportV2Proxy.passportInfoResponse.awardNormal;
			awardGood = Proxy.newPassportV2Proxy.passportInfoResponse.awardGood;
		}
		// Both rows are dereferenced directly, so each level needs a grade 0 and a grade 1 entry;
		// an ItemType of 0 keeps that slot hidden.
		PassportLvBaseVo passportLvBasePstFreeVo = Proxy.newPassportV2Proxy.getPassportLvBaseVo(0,passportRewardItemVo.level);
		PassportLvBaseVo passportLvBasePstPaidVo = Proxy.newPassportV2Proxy.getPassportLvBaseVo(1,passportRewardItemVo.level);
		RewardItemVo itemVo1 = passportLvBasePstFreeVo.ItemType == 0 ? null : new RewardItemVo ((ITEM_TYPE)passportLvBasePstFreeVo.ItemType, passportLvBasePstFreeVo.ItemId, passportLvBasePstFreeVo.ItemNum);
		RewardItemVo itemVo2 = passportLvBasePstPaidVo.ItemType == 0 ? null : new RewardItemVo ((ITEM_TYPE)passportLvBasePstPaidVo.ItemType, passportLvBasePstPaidVo.ItemId, passportLvBasePstPaidVo.ItemNum);
		RewardItemVo itemVo3 = passportLvBasePstPaidVo.ItemType1 == 0 ? null : new RewardItemVo ((ITEM_TYPE)passportLvBasePstPaidVo.ItemType1, passportLvBasePstPaidVo.ItemId1, passportLvBasePstPaidVo.ItemNum1);
		Txt_lv1.text = passportRewardItemVo.level + "级";
		Txt_lv2.text = passportRewardItemVo.level + "级";
		// Levels above the player's level show the locked background, with a different sprite for
		// special levels.
		if (passportRewardItemVo.level > lv) {
			Img_levelBg.SetActive (true);
			if(passportLvBasePstFreeVo.SpecialLv == 1){
				Img_levelBg.GetComponent<UISprite> ().spriteName = "Img_lvLock";
			}else{
				Img_levelBg.GetComponent<UISprite> ().spriteName = "Img_lvNormal";
			}
			
		} else if (grade == 1 && passportRewardItemVo.level > awardGood || grade == 0 && passportRewardItemVo.level > awardNormal) {
			// A reached level is claimable when it exceeds the claimed level for the player's
			// grade. At grade 0 with awardNormal 9, level 10 is claimable and level 8 shows as
			// claimed. Any grade other than 0 or 1 falls through to claimed.
			Img_canGet.SetActive (true);
		} else {
			Img_hadGet.SetActive (true);
			if(passportLvBasePstFreeVo.SpecialLv == 1){
				Img_hadGet.GetComponent<UISprite> ().spriteName = "Img_lvLock";
			}else{
				Img_hadGet.GetComponent<UISprite> ().spriteName = "Img_lvNormal";
			}
		}
		
		if (itemVo1 != null) {
			passportRewardDetailItem1.SetActive (true);
			rewardItem1.updateData (itemVo1);
		}
		if (itemVo2 != null) {
			passportRewardDetailItem2.SetActive (true);
			rewardItem2.updateData (itemVo2);
		}
		if (itemVo3 != null) {
			passportRewardDetailItem3.SetActive (true);
			rewardItem3.updateData (itemVo3);
		}
		
		
	}

}
