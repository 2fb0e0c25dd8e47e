/*
 * Skill chooser that lists every skill in MedalProBaseMap against the selected page. redraw
 * refills skillList, which the grid was bound to in init, so flushData takes no argument. Closing
 * clears the selected slot and returns the adorn panel to its full detail view.
 */
using System.Collections.Generic;
using UnityEngine;

public class MedalSkillPanel : MonoBehaviour
{
	public GameObject btnClose;
    public DataGroup skillGrid;
	private bool isInit;

    public List<MedalSkillItemVo> skillList = new List<MedalSkillItemVo>();

	public MedalSkillPanel()
    {
    }
    private void init()
    {
        if (this.isInit)
        {
            return;
        }
        this.isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "skillGrid" }, "skilItems");
        Utils.setUiItemWithSameName(this, new string[] { "btnClose" }, string.Empty);
        this.skillGrid.init(this.skillList, typeof(MedalSkillItem));
        UIEventListener.Get(this.btnClose).onClick = this.onClickClose;
    }

	void onClickClose(GameObject go)
	{
        // Resets the slot index to 0 before leaving, so no slot stays marked as the one being
        // chosen.
        Proxy.medalProxy.selectedSkillIndex = 0;
        MedalAdornPanel medalAdornPanel = View.medalView.medalAdornPanel;
		medalAdornPanel.medalSkillPanel.hide();
		medalAdornPanel.medalDetailPanel.show(MedalDetailPanelState.all);
    }

	void Awake ()
	{
        this.init();
	}
	
    public void show()
    {
        this.init();
        this.gameObject.SetActive(true);
        this.redraw();
    }
    public void hide()
    {
        this.gameObject.SetActive(false);
    }
    public void redraw()
    {
        this.redrawSkillGrid();
    }
    private void redrawSkillGrid()
    {
        this.skillList.Clear();
        // Entries follow MedalProBaseMap's key order, and each vo reads the page selected at this
        // moment.
        foreach (int id in BaseData.MedalProBaseMap.Keys)
        {
            this.skillList.Add(new MedalSkillItemVo(id));
        }
        this.skillGrid.flushData();
    }
}
