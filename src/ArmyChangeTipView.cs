/*
 * Asks whether to hand over army command. show() enables the confirm button only when some member
 * in Model.armyVo.menberInfos has commander equal to 2. Confirming hides this prompt and opens the
 * member selection view through its proxy and view.
 */
using UnityEngine;
using protocol;
using System.Collections.Generic;
/// <summary>
/// description: 军队转让提示界面
/// </summary>
public class ArmyChangeTipView : UIBaseView {
    public GameObject btnEnter;
    public GameObject btnClose;
    public UILabel diamondsLabel;
    private bool isInit = false;
	
	private void init()
    {
        if (isInit)
            return;
        isInit = true;
		
        Utils.setUiItemWithSameName(this, new string[] {
            "btnEnter",
        }, "btn");
		
        Utils.setUiItemWithSameName(this, new string[] {
            "btnClose",
            "diamondsLabel",
        });

		UIEventListener.Get(btnEnter).onClick = onClickEnter;
        UIEventListener.Get(btnClose).onClick = onClickClose;
    }
 
    private void onClickEnter(GameObject go)
    {
        hide();
        Proxy.armyChangeTipSelectedProxy.show();
        View.armyChangeTipSelectedView.show();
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
		gameObject.SetActive(true);
		
		// With no such member, the label says there is no one to transfer to and the confirm
		// button is hidden, so onClickEnter cannot be reached.
		List<CommonArmyUser> usersList = Model.armyVo.menberInfos.FindAll(x=>x.commander == 2);
		if(usersList.Count > 0)
		{
			diamondsLabel.text = "是否转让军队司令？";
			btnEnter.SetActive(true);
		}
		else
		{
			diamondsLabel.text = "当前没有可以转让的副司令";
			btnEnter.SetActive(false);
		}

	}
}
