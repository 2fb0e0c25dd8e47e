/*
 * Redeem-code dialog: checks that the entered code is exactly six characters, sends it to the
 * server, then clears the field back to its original placeholder text and closes. init() runs from
 * both Awake and show() and is guarded so it binds only once.
 */
using UnityEngine;

public class UserExchangePanel : MonoBehaviour {
	public UIInput inputInfo;
	public GameObject btnSure;
	public GameObject btnClose;
	
	
	private bool isInit;
	private string defaultInput;
	public UserExchangePanel()
	{
	}
	
	private void init()
	{
		if (isInit) {
			return;
		}
		isInit = true;
		
		Utils.setUiItemWithSameName(this, new string[] {"inputInfo"}, "inputInfo");
		Utils.setUiItemWithSameName(this, new string[] {"btnClose", "btnSure"}, string.Empty);
		
		// The label's starting text is kept as the placeholder that redrawInput restores after
		// each clear.
		defaultInput = inputInfo.label.text;
		
		UIEventListener.Get(btnClose).onClick = onClickClose;
		UIEventListener.Get(btnSure).onClick = onClickSure;
	}
	
	private void onClickClose(GameObject go)
	{
		this.hide();
	}
	
	private void onClickSure(GameObject go)
	{
		string codeInput = inputInfo.value;
		// Empty input, or any length other than 6 (for example 5 or 7 characters), gets a format
		// tip and nothing is sent.
		if (string.IsNullOrEmpty(codeInput) || (codeInput.Length != 6) ) {
			Proxy.textTipProxy.addText("兑换码格式不正确!");
			return;
		}
		
		new ExchangeCodeRqst(codeInput).send();
		this.redrawInput();
		this.hide();
	}
	
	
	
	
	
	private void Awake()
	{
		this.init();
	}
	
	public void show()
	{
		this.init();
		
		
		gameObject.SetActive(true);
		
		this.redraw();
	}
	
	public void hide()
	{
		gameObject.SetActive (false);
	}
	
	public void redraw()
	{
		this.redrawInput();
	}
	
	private void redrawInput()
	{
		inputInfo.value = string.Empty;
		inputInfo.label.text = defaultInput;
	}
}
