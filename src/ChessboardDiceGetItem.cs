/*
 * Renders one row of the dice-earning panel: a dice count, a title, and a state that switches the
 * row's UIState between go, canGet and geted. The claim button only sends a request while the row
 * is in the canGet state, and the go button leads elsewhere depending on gainType.
 */
using protocol;
using UnityEngine;
public class ChessboardDiceGetItem : BaseItemRender
{
	private UIState uiState;
	public UILabel labCount;
	public UILabel labTitle;
	public GameObject btnGoto;
	public GameObject btnGet;
	private bool isInit;
	private ChessboardDiceGetItemVo chessboardDiceGetItemVo;
	private void init()
	{
		if (this.isInit)
		{
			return;
		}
		this.isInit = true;
		// The UIState on this object is looked up by the enum name of currentState.
		this.uiState = base.GetComponent<UIState>();
		Utils.setUiItemWithSameName(this, new string[]
		{
			"labCount"
		}, "icon");
		Utils.setUiItemWithSameName(this, new string[]
		{
			"btnGet",
			"btnGoto",
			"labTitle"
		}, string.Empty);
		UIEventListener.Get(this.btnGet).onClick = new UIEventListener.VoidDelegate(this.onClickGet);
		UIEventListener.Get(this.btnGoto).onClick = new UIEventListener.VoidDelegate(this.onClickGoto);
	}
	private void onClickGet(GameObject go)
	{
		// Rows in go or geted state ignore claim clicks; the rows are refreshed from the award
		// response.
		if (this.chessboardDiceGetItemVo.currentState != ChessboardDiceGetItemState.canGet)
		{
			return;
		}
		new ChessboardDiceAwardRqst(this.chessboardDiceGetItemVo.id).send();
	}
	private void onClickGoto(GameObject go)
	{
		// gainType 2 opens recharge and 3 closes the dice module; any other value does nothing.
		switch (this.chessboardDiceGetItemVo.gainType)
		{
		case 2:
			Proxy.rechargeTipProxy.goToRecharge();
			break;
		case 3:
			Proxy.chessboardDiceProxy.hide();
			break;
		}
	}
	private void Awake()
	{
		this.init();
	}
	public override void updateData(object data)
	{
		base.updateData(data);
		this.init();
		this.chessboardDiceGetItemVo = (data as ChessboardDiceGetItemVo);
		// Null data hides the row.
		if (this.chessboardDiceGetItemVo == null)
		{
			base.gameObject.SetActive(false);
			return;
		}
		base.gameObject.SetActive(true);
		this.labCount.text = this.chessboardDiceGetItemVo.labCount;
		this.labTitle.text = this.chessboardDiceGetItemVo.labTitle;
		this.uiState.ChangeToState(this.chessboardDiceGetItemVo.currentState.ToString());
	}
}
