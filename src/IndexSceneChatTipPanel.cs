/*
 * Builds the chat action menu from a fixed index-to-label map: one tip item per entry, a separator
 * between each pair of entries and a background sized to the entry count.
 */
using UnityEngine;
using System.Collections.Generic;

public class IndexSceneChatTipPanel : MonoBehaviour
{
	public DataGroup lineGrid;
	public DataGroup tipGrid;
	public UISprite bg;
	
	public List<IndexSceneChatTipItemVo> tipList;
	public List<IndexSceneChatLineItemVo> lineList;
	
	private bool isInit = false;
	public Dictionary<int, string> index2TipName;
	
	/// <summary>
	/// Fills the lists and the map at construction, so they exist before Awake binds the lists to
	/// the grids.
	/// </summary>
	public IndexSceneChatTipPanel()
	{
		this.tipList = new List<IndexSceneChatTipItemVo>();
		this.lineList = new List<IndexSceneChatLineItemVo>();
		
		this.index2TipName = new Dictionary<int, string>() 
		{
			{0, "添加好友"},
			{1, "查看信息"},
			{2, "私聊"},
			{3, "举报"},
			{4, "屏蔽"}
		};
	}
	
	private void init()
	{
		if (isInit) { return; }
		isInit = true;

		Utils.setUiItemWithSameName(this, new string[]{"tipGrid", "lineGrid", "bg"}, string.Empty);
		
		tipGrid.init(this.tipList, typeof(IndexSceneChatTipItem));
		lineGrid.init(this.lineList, typeof(IndexSceneChatLineItem));
	}
	
	void Awake()
	{
		init();
	}
	
	/// <summary>
	/// The world position is set first and the offset is then added in local space, so the offset
	/// is measured in the parent's coordinates.
	/// </summary>
	public void show(Vector3 position, Vector3 offset)
	{
		init();
		gameObject.SetActive(true);

		transform.position = position;
		transform.localPosition += offset;
		redraw();
	}
	
	public void hide()
	{
		gameObject.SetActive(false);
	}
	
	public void redraw()
	{
		redrawTipGrid();
		redrawLineGrid();
		redrawBg();
	}
	
	private void redrawTipGrid()
	{
		tipList.Clear();
		foreach (var item in this.index2TipName)
		{
			tipList.Add(new IndexSceneChatTipItemVo(item.Key, item.Value));
		}
		
		tipGrid.flushData();
	}
	
	private void redrawLineGrid()
	{
		lineList.Clear();
		// One separator fewer than entries: five entries give four lines.
		for (int i = 0; i < this.index2TipName.Count - 1; i++)
		{
			lineList.Add(new IndexSceneChatLineItemVo());
		}
		
		lineGrid.flushData();
	}
	
	private void redrawBg()
	{
		// Five entries give a background 185 high.
		bg.height = this.index2TipName.Count * 37;
	}
}
