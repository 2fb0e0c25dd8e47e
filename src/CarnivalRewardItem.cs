/*
 * Renders one egg slot of the carnival reward grid. Its value object asks the carnival proxy
 * whether that position is already broken. A click first checks the broken state, the animation
 * flag and the cost of one item 45, then sends a draw request for that position.
 */
using UnityEngine;
using protocol;

public class CarnivalRewardItemVo
{
	public int pos;   // 位置
	public bool isBreak;   // 是否已经砸碎

	public CarnivalRewardItemVo (int pos)
	{
		this.pos = pos;
		// Read once at construction, so the flag reflects the proxy's state at the grid's last
		// redraw.
		this.isBreak = Proxy.carnivalProxy.isPosGot (pos);
	}
}

public class CarnivalRewardItem : BaseItemRender
{
	public GameObject eggBreak;
	public GameObject egg;

	private bool isInit;
	public CarnivalRewardItemVo carnivalRewardItemVo;

	private void init ()
	{
		// Called from both Awake and updateData; whichever runs first binds the child objects and
		// the click handler.
		if (isInit) {
			return;
		}
		isInit = true;

		Utils.setUiItemWithSameName (this, new string[] {
			"egg",
			"eggBreak"
		});


		UIEventListener.Get (gameObject).onClick = onClickItem;

	}


	private void onClickItem (GameObject go)
	{
		if (carnivalRewardItemVo.isBreak) {
			Proxy.textTipProxy.addText ("已经砸过这个蛋了！");
			return;
		}

		if (Proxy.carnivalProxy.isDrawing) {
			Proxy.textTipProxy.addText ("正在播放动画！");
			return;
		}

		// Uses the same item and count that the view shows as the draw cost "n/1".
		if (!Proxy.userProxy.costItemEnough (ITEM_TYPE.ITEM, 45, 1, true)) {
			return;
		}

		new EventDrawRqst (FEATURE_TIME_KEY.CARNIVAL_FESTIVAL, false, carnivalRewardItemVo.pos, 0).send ();   // 砸碎蛋
	}

	#region 重写方法

	private void Awake ()
	{
		init ();
	}


	public override void updateData (object data)
	{
		base.updateData (data);
		init ();

		carnivalRewardItemVo = data as CarnivalRewardItemVo;
		if (carnivalRewardItemVo == null) {
			gameObject.SetActive (false);
			return;
		}
		gameObject.SetActive (true);

		egg.SetActive (!carnivalRewardItemVo.isBreak);
		eggBreak.SetActive (carnivalRewardItemVo.isBreak);
	}

	#endregion


	public void showBreak ()
	{
		egg.SetActive (false);
		eggBreak.SetActive (false);
	}
}
