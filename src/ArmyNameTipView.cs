/*
 * Rename dialog for the army. On confirm it checks that the typed name is non-empty and legal,
 * then checks payment: one rename card when any are held, otherwise 50 diamonds. It stores the
 * name on armyNewProxy, sends ArmyRenameRqst and closes without waiting for a reply. show uses the
 * same card test, so the displayed cost matches the one checked on confirm.
 */
using protocol;
public class ArmyNameTipView :UIBaseView
{
	public UnityEngine.GameObject btnEnter;

	public UnityEngine.GameObject btnClose;

	private bool isInit = false;

	public UIInput inputID;

	public BaseCostItem baseCostItem;

	public BaseCostItem baseCostItem1;

	private void init()
	{
		if (isInit)
			return;
		isInit = true;
		Utils.addUIItemComponent (this, new string[] {
			"baseCostItem",
			"baseCostItem1"
		}, string.Empty);
		Utils.setUiItemWithSameName (this, new string[] {
			"btnEnter"
		}, "btn");
		Utils.setUiItemWithSameName (this, new string[] {
			"btnClose"
		}, string.Empty);
		Utils.setUiItemWithSameName (this, new string[] {
			"inputID"
		}, "armyNameInput");
		UIEventListener.Get (this.btnEnter).onClick = this.onClickEnter;
		UIEventListener.Get (this.btnClose).onClick = this.onClickClose;
	}

	private void onClickEnter(UnityEngine.GameObject go)
	{
		if (string.IsNullOrEmpty (this.inputID.value)) {
			Proxy.textTipProxy.addText ("名字不能为空!");
			return;
		}
		if (!Proxy.userProxy.isNameLegal(this.inputID.value)) {
			return;
		}
		// Zero or fewer cards selects the diamond path; holding 2 cards checks for 1 card instead.
		if (Model.userVo.getItemValue (ITEM_TYPE.ARMY_CHANGE_NAME_CARD) <= 0) {
			if (!Proxy.userProxy.costItemEnough (ITEM_TYPE.DIAM, 50, true)) {
				return;
			}
		} else {
			if (!Proxy.userProxy.costItemEnough (ITEM_TYPE.ARMY_CHANGE_NAME_CARD, 1, true)) {
				return;
			}
		}
		Proxy.armyNewProxy.reName = this.inputID.value;
		new ArmyRenameRqst (this.inputID.value).send ();
		hide ();
	}

	private void onClickClose(UnityEngine.GameObject go)
	{
		hide ();
	}

	private void Awake()
	{
		init ();
	}

	public override void show()
	{
		base.show ();
		// With cards held, the second cost item shows the held count, e.g. 3; without cards it is
		// hidden.
		if (Model.userVo.getItemValue (ITEM_TYPE.ARMY_CHANGE_NAME_CARD) <= 0) {
			baseCostItem.updateData(new BaseCostItemVo(ITEM_TYPE.DIAM,50,Utils.hexToColor("4FFFF9FF")));
			baseCostItem1.gameObject.SetActive(false);
		} else {
			baseCostItem.updateData(new BaseCostItemVo(ITEM_TYPE.ARMY_CHANGE_NAME_CARD,1,Utils.hexToColor("4FFFF9FF")));
			baseCostItem1.updateData(new BaseCostItemVo(ITEM_TYPE.ARMY_CHANGE_NAME_CARD,Model.userVo.getItemValue(ITEM_TYPE.ARMY_CHANGE_NAME_CARD),Utils.hexToColor("4FFFF9FF")));

		}
	}
}
