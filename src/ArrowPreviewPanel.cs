/*
 * Popup that shows a grid of preview entries and hides itself when its close button is clicked.
 * Setup runs once, from Awake or from the first show.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class ArrowPreviewPanel : MonoBehaviour{
	public GameObject btnClose;
	public DataGroup previewGrid;
	/// <summary>
	/// Keeps init to a single run.
	/// </summary>
	private bool isInit = false;
	public List<ArrowPreviewItemVo> previewList = new List<ArrowPreviewItemVo>(); 
	private void init(){
		if(isInit){
			return;
		}
		isInit = true;
		Utils.setUiItemWithSameName(this,new string[]{"previewGrid"},"previewItems");
		Utils.setUiItemWithSameName(this,new string[]{"btnClose"},string.Empty);
		
		previewGrid.init(previewList,typeof(ArrowPreviewItem));
		
		UIEventListener.Get(btnClose).onClick = onClickClose;

	}
	private void onClickClose(GameObject go){
		hide();
	}
	private void Awake(){
		init();
	}
	public void show(){
		init();
		this.gameObject.SetActive(true);
		redraw();
	}
	public void hide(){
		this.gameObject.SetActive(false);
	}
	public void redraw(){
		redrawPreviewGrid();
	}
	private void redrawPreviewGrid(){
		// The list is refilled in place because the grid was bound to this list instance in init,
		// and flushData then rebuilds the grid's views.
		previewList.Clear();
		previewList.Add(new ArrowPreviewItemVo(1));
		previewList.Add(new ArrowPreviewItemVo(2));
		previewList.Add(new ArrowPreviewItemVo(3));

		previewGrid.flushData();
	}
}
