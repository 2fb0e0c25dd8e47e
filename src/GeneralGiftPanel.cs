using UnityEngine;
using System.Collections.Generic;
using protocol;

/// <summary>
/// 全军覆没送礼物面板
/// </summary>
public class GeneralGiftPanel : MonoBehaviour
{
	/// <summary>
	/// 关闭按钮
	/// </summary>
	public GameObject btnClose;
	
	/// <summary>
	/// 送礼物列表
	/// </summary>
	public DataGroup giftGrid;
	
	/// <summary>
	/// 送礼物列表数据
	/// </summary>
	public List<GeneralGiftItemVo> giftList = new List<GeneralGiftItemVo>();
	
	/// <summary>
	/// 是否已经初始化
	/// </summary>
	private bool isInit =false;

	/// <summary>
	/// 初始化
	/// </summary>
	private void init()
	{
		if (isInit) return ;
		isInit = true;
		Utils.setUiItemWithSameName (this, new string[]{"giftGrid"},"giftItems");
		Utils.setUiItemWithSameName(this, new[] { "btnClose"}, string.Empty);
		// The grid is bound to giftList itself, so redrawGiftGrid refills that same list and then
		// flushes it.
		giftGrid.init (giftList, typeof(GeneralGiftItem));
		
		UIEventListener.Get (btnClose).onClick = onClickClose;
	}
	
	/// <summary>
	/// 点击关闭按钮
	/// </summary>
	/// <param name="go">触发对象</param>
	private void onClickClose(GameObject go)
	{
		hide();
	}
	
	// Use this for initialization
	private void Awake ()
	{
		init();
	}
	
	/// <summary>
	/// 显示
	/// </summary>
	public void show()
	{
		init ();
		gameObject.SetActive (true);
		redraw ();
	}

	/// <summary>
	/// 隐藏
	/// </summary>
	public void hide()
	{
		gameObject.SetActive (false);
	}
	
	/// <summary>
	/// 重绘
	/// </summary>
	public void redraw () 
	{
		redrawGiftGrid ();
	}

	/// <summary>
	/// 重绘赠送礼物
	/// </summary>
	private void redrawGiftGrid()
	{
		giftList.Clear ();

		// Builds new data objects on every redraw so canTake is read again for tasks 4001 and
		// 4002.
		giftList.Add (new GeneralGiftItemVo(4001));
		giftList.Add (new GeneralGiftItemVo(4002));
		giftGrid.flushData ();
	}
}
