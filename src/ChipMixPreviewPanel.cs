/*
 * Popup listing fusion previews for eight chip ids. The list is built and rendered the first time
 * show is called, and the close button only deactivates the panel.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class ChipMixPreviewPanel : MonoBehaviour {
    private GameObject btnClose;
	private DataGroup previewGrid;

    private bool isInit = false;

    private List<ChipMixPreviewItemVo> previewList = new List<ChipMixPreviewItemVo>();

    private void init() {
        if (isInit) return; else isInit = true;

        btnClose = Utils.FindChild(transform, "btnClose").gameObject;
		previewGrid = Utils.FindChildByType<DataGroup>(transform, "previewGrid");
        // The grid is handed the list before it is filled; flushData below renders the entries
        // once they have been added.
        previewGrid.init(previewList, typeof(ChipMixPreviewItem));

        UIEventListener.Get(btnClose).onClick = (GameObject go) =>
        {
            hide();
        };
		
        previewList.Clear();
        // Display order is ids 4 down to 1, then 8 down to 5.
        previewList.Add(new ChipMixPreviewItemVo(4));
        previewList.Add(new ChipMixPreviewItemVo(3));
        previewList.Add(new ChipMixPreviewItemVo(2));
        previewList.Add(new ChipMixPreviewItemVo(1));
        previewList.Add(new ChipMixPreviewItemVo(8));
        previewList.Add(new ChipMixPreviewItemVo(7));
        previewList.Add(new ChipMixPreviewItemVo(6));
        previewList.Add(new ChipMixPreviewItemVo(5));

		previewGrid.flushData();
    }

    

    public void show() {
        init();
		gameObject.SetActive(true);
    }

    public void hide() {
		gameObject.SetActive(false);
    }
	

}
