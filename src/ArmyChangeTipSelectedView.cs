/*
 * Lists the army's members in a grid of ArmyUserItem rows so one can be picked. show() binds the
 * widgets once, rebuilds userItems from Model.armyVo.armyUsers and flushes the grid. The close
 * button only hides the view.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;
/// <summary>
/// description: 军队转让玩家选择界面
/// </summary>
public class ArmyChangeTipSelectedView : UIBaseView {

    public DataGroup userGrid;
    public GameObject btnClose;
	
	public List<ArmyUserItemVo> userItems = new List<ArmyUserItemVo>();
    private bool isInit = false;
	
    private void init()
    {
        if (isInit)
            return;
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] {
            "btnClose",
            "userGrid",
        });

		userGrid.init(userItems, typeof(ArmyUserItem));
		
        UIEventListener.Get(btnClose).onClick = onClickClose;
    }

    private void onClickClose(GameObject go)
    {
        hide();
    }

    void Awake()
    {
        init();
    }
	
	public override void show()
	{
        init();
		gameObject.SetActive(true);
		redraw();
	}
	
	private void redraw()
    {
        redrawArmyUserList();
	}
	
	private void redrawArmyUserList()
    {
		userItems.Clear();
		for (int i = 0; i < Model.armyVo.armyUsers.Count; i++)
		{
			// Only indices 0 to 3 are accepted; a fifth member logs an error and stops the
			// rebuild.
			if (i > 3)
			{
				Debug.LogError("军队列表的数组越界");
				return;
			}
			userItems.Add(new ArmyUserItemVo(Model.armyVo.armyUsers[i]));
		}
		userGrid.flushData();
	}
}
