/*
 * Shows a button that slides a list of chat channels in and out. Awake or show runs init once,
 * which binds the UI children by name, hands inviteList to the grid and hooks the button. show
 * then snaps the tween back to its start and rebuilds the list. Each button click toggles isShow
 * and plays the tween forward or in reverse.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class BattlePrepareInvitePanel : MonoBehaviour
{
	public GameObject btnInvite;
	public TweenPosition invitePosition;
	public DataGroup inviteGrid;

	/// <summary>
	/// Lets Awake and show both call init while binding happens once.
	/// </summary>
	private bool isInit = false;
	private bool isShow = false;

	public List<BattlePrepareInviteItemVo> inviteList = new List<BattlePrepareInviteItemVo>();

	private void init()
	{
		if (this.isInit)
			return;
		this.isInit = true;

		Utils.setUiItemWithSameName(this, new string[] { "inviteGrid" }, "invite/invitePosition");
		Utils.setUiItemWithSameName(this, new string[] { "invitePosition" }, "invite");
		Utils.setUiItemWithSameName(this, new string[] { "btnInvite" }, string.Empty);

		this.inviteGrid.init(this.inviteList, typeof(BattlePrepareInviteItem));

		UIEventListener.Get(this.btnInvite).onClick = onClickInvite;
	}

	private void onClickInvite(GameObject go)
	{
		this.isShow = !this.isShow;
		// show disables the tween, so a click must re-enable it before playing.
		this.invitePosition.enabled = true;
		if (this.isShow)
		{
			this.invitePosition.PlayForward();
		}
		else
		{
			this.invitePosition.PlayReverse();
		}
	}

	private void Awake()
	{
		init();
	}

	public void show()
	{
		init();

		this.gameObject.SetActive(true);

		this.invitePosition.enabled = false;
		this.invitePosition.ResetToBeginning();
		this.invitePosition.transform.localPosition = this.invitePosition.from;

		redraw();
	}

	public void hide()
	{
		this.gameObject.SetActive(false);
	}

	public void redraw()
	{
		redrawInviteGrid();
	}

	private void redrawInviteGrid()
	{
		// Rebuilds the shared list with one unselected entry per chat tab, then flushes it to the
		// grid.
		this.inviteList.Clear();

		foreach (KeyValuePair<CHAT_Type, string> kv in Proxy.indexSceneProxy.chatTabNames)
		{
			CHAT_Type channelType = kv.Key;
			string channelName = kv.Value;
			this.inviteList.Add(new BattlePrepareInviteItemVo(channelName, channelType, false));
		}

		this.inviteGrid.flushData();
	}
}
