/*
 * Lists armies from Model.armyVo.armyMemberInfos, five per page. Paging through the switch
 * component sends ArmyListRqst for the matching range. Search runs from the button, from submit,
 * or from a coroutine that polls the input every 2 seconds while it is selected. Return clears the
 * search, stops polling and requests MSG.ArmyInfo. The public redrawBySwitch and redrawBySearch
 * re-read the model after new data arrives. They refill the same armyItems list bound to armyGrid
 * and then reset the scroll view.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using protocol;
using UnityEngine;

public class ArmyListPanel : MonoBehaviour
{
	public DataGroup armyGrid;
	public GameObject createBtn;
	public UIScrollView armyItemList;
	public SwitchComponent switchComponent;
	private bool isInit = false;
	public UIInput inputID;
	public UILabel label;
	public GameObject searchBtn;
	public GameObject returnBtn;

	public List<ArmyItemVo> armyItems = new List<ArmyItemVo>();
	/// <summary>
	/// Page number, counted from 1.
	/// </summary>
	private int startInt = 1;
	
	private void init()
	{
		if (isInit)
		{
			return;
		}
		isInit = true;
		Utils.addUIItemComponent(this, new string[] { "switchComponent"}, string.Empty);
		Utils.setUiItemWithSameName(this, new string[] { "armyGrid" }, "armyItemList");
		Utils.setUiItemWithSameName(this, new string[] { "armyItemList", "createBtn", "switchComponent" }, string.Empty);
		Utils.setUiItemWithSameName(this, new string[] { "searchBtn", "inputID", "returnBtn" }, "armySearch");
		Utils.setUiItemWithSameName(this, new string[] { "label" }, "armySearch/inputID");
		armyGrid.init(armyItems, typeof(ArmyItem));
		UIEventListener.Get(createBtn).onClick = onCreate;
		UIEventListener.Get(searchBtn).onClick = onClickSend;
		switchComponent.NextChange = nextChange;
		switchComponent.PreviewChange = previewChange;
		UIEventListener.Get(returnBtn).onClick = onClickReturn;
		EventDelegate.Add(inputID.onSubmit, onInputInfo);
		UIEventListener.Get(inputID.gameObject).onSelect = process_select_status;
		// The return button stays hidden until the input is first selected.
		returnBtn.SetActive(false);
	}

	private void onClickReturn(GameObject go)
	{
		inputID.value = string.Empty;
		returnBtn.SetActive(false);
		searchBtn.SetActive(true);
		// Stopping by name works only because the poller is always started by name.
		StopCoroutine("onSumbitSearch");
		new BaseRqst(MSG.ArmyInfo).send();
	}

	private void process_select_status(GameObject go, bool status)
	{
		if (status) {
			returnBtn.SetActive(true);
			searchBtn.SetActive(false);
			// Stopping first keeps a second poller from starting when the input is selected again.
			StopCoroutine("onSumbitSearch");
			StartCoroutine("onSumbitSearch");
		} else {
			StopCoroutine("onSumbitSearch");
		}
	}

	IEnumerator onSumbitSearch()
	{
		string strNow = string.Empty;
		var wait = new WaitForSeconds(2f);
		while (true)
		{
			// Sends at most once for each new non-empty value: after sending "ab" the loop runs
			// again at once, finds it unchanged and then waits 2 seconds.
			if (strNow.Equals(inputID.value) || string.IsNullOrEmpty(inputID.value)) {
				yield return wait;
			} else {
				strNow = inputID.value;
				new ArmySearchRqst(inputID.value).send();
			}
		}
	}

	private void nextChange()
	{
		// Fewer than five entries is treated as the last page, so no request is sent.
		if (Model.armyVo.armyMemberInfos.Count < 5) {
			return;
		}
		startInt++;
		// Page n asks for entries (n-1)*5+1 through n*5, e.g. page 3 requests 11 to 15.
		new ArmyListRqst((startInt - 1) * 5 + 1, startInt * 5).send();
		
	}

	private void previewChange()
	{
		// Page 1 is the floor.
		if (startInt < 2) {
			return;
		}
		startInt--;
		new ArmyListRqst((startInt - 1) * 5 + 1, startInt * 5).send();
	}

	private void onInputInfo()
	{
		onClickSend(null);
	}

	private void onClickSend(GameObject go)
	{
		string text = inputID.value;
		if (string.IsNullOrEmpty(text)) {
			return;
		}
		new ArmySearchRqst(inputID.value).send();
	}

	private void onCreate(GameObject go)
	{
		Proxy.armyTipProxy.show();
	}

	private void Awake()
	{
		init();
	}
	
	public void show()
	{
		init();
		
		gameObject.SetActive(true);
		startInt = 1;
		redraw();
	}
	
	public void hide()
	{
		gameObject.SetActive(false);
	}

	private void redraw()
	{
		redrawArmyList();
		redrawInt();
	}

	private void redrawInt()
	{
		switchComponent.setNumberLabel(startInt.ToString());
	}

	public void redrawBySwitch()
	{
		redrawArmyList();
		redrawInt();
	}

	public void redrawBySearch()
	{
		// A search result always starts again at page 1.
		startInt = 1;
		redrawInt();
		redrawArmyList();
	}

	private void redrawArmyList()
	{
		armyItems.Clear();
		for (int i = 0; i < Model.armyVo.armyMemberInfos.Count; i++) {
			armyItems.Add(new ArmyItemVo(Model.armyVo.armyMemberInfos[i]));
		}
		armyGrid.flushData();
		// Scrolls the list back to its start after the refill.
		armyItemList.ResetPosition();
	}
}
