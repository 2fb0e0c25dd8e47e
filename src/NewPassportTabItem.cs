/// <summary>
/// Tab data holds a label and whether it equals the proxy's selected tab; the item hides itself on
/// non-matching data and forwards clicks to the passport view.
/// </summary>
public class NewPassportTabItemVo : BaseTabItemVo {

	public PassportTabEnum passportTabEnum;

	public NewPassportTabItemVo(string labName,PassportTabEnum passportTabEnum):base(labName,passportTabEnum == Proxy.newPassportProxy.selectedTab) {
		this.passportTabEnum = passportTabEnum;
	}
}


public class NewPassportTabItem : BaseTabItem {

	private NewPassportTabItemVo passportTabItemVo;

	protected override void onClickItem(UnityEngine.GameObject go) {
		// Clicks are ignored unless the view exists and is active in the hierarchy.
		if(Proxy.newPassportProxy.view != null && Proxy.newPassportProxy.view.gameObject.activeInHierarchy ){
			Proxy.newPassportProxy.view.selectTab(passportTabItemVo.passportTabEnum);
		}
	}
	
	public override void updateData(object data) {
		base.updateData(data);
		passportTabItemVo = data as NewPassportTabItemVo;
		if(passportTabItemVo == null){
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);
	}
}
