/*
 * Shows a floating tip beside a scoreboard row, listing each result type with its description.
 * show stores the types and the placement, and then redraw sizes and orients the background and
 * refills the tip grid. The tip grid is bound once to tipList.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class BattleDataResultTipPanel : MonoBehaviour {
	
	public UISprite bg;	
	public List<BattleDataResultTipItemVo> tipList=new List<BattleDataResultTipItemVo>();
	public DataGroup tipGrid;
	private bool isInit;
	
	private List<BATTLE_RESULT_TYPE> battleResultTypes=new List<BATTLE_RESULT_TYPE>();
	private bool needBgRevert;
	
	private void init()
	{
		if (isInit)
			return;
		isInit = true;
		
		Utils.setUiItemWithSameName(this, new string[]{"tipGrid","bg"});
		
		tipGrid.init(tipList, typeof(BattleDataResultTipItem));
	}
	
	private void Awake()
	{
		init();
	}
	
	public void show(List<BATTLE_RESULT_TYPE> battleDataResultEnums,bool needBgRevert,Vector3 position,Vector3 offset)
	{
		init();
		this.gameObject.SetActive(true);
		battleResultTypes=battleDataResultEnums;
		this.needBgRevert=needBgRevert;
		transform.position=position;
		// The world position is set first, so the offset then applies in local space relative to
		// the row's anchor.
		transform.localPosition+=offset;
		
		redraw();
	}
	
	public void hide()
	{
		this.gameObject.SetActive(false);
	}
	
	public void redraw()
	{
		redrawBg();
		redrawTipGrid();
	}
	
	private void redrawBg()
	{
		if(needBgRevert)
		{
			// A 180-degree rotation on both x and z flips the background horizontally for
			// right-team rows.
			bg.transform.localEulerAngles=new Vector3(180f,0f,180f);
		}else
		{
			bg.transform.localEulerAngles=new Vector3(0f,0f,0f);
		}
		// The height is one 25-unit step per result plus one more step, so 3 results give a height
		// of 100.
		bg.height=25*(battleResultTypes.Count+1);
	}
	
	private void redrawTipGrid()
	{
		tipList.Clear();
		for (int i = 0; i < battleResultTypes.Count; i++)
		{
			tipList.Add(new BattleDataResultTipItemVo(battleResultTypes[i]));
		}	
		tipGrid.flushData();
	}
	
}
