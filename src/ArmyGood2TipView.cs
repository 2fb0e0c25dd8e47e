/*
 * Confirms sending help for an army supply request when the player lacks the needed item.
 * ArmyChatGoodItem stores the request id in ArmyGood2TipProxy.selectedId before showing this view.
 * Confirming sends ArmyRequestHelpRqst for that id and hides the view 0.1 seconds later through a
 * coroutine, while close hides it at once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;
/// <summary>
/// 军团物资提示view的代理类
/// </summary>
public class ArmyGood2TipProxy : UIProxy<ArmyGood2TipView> {

    /// <summary>
    /// The request id to help; it must be set before show.
    /// </summary>
    public int selectedId;                // 军团红包的id

    public ArmyGood2TipProxy()  //构造函数
    {
	}
}
/// <summary>
/// 军团物资提示
/// </summary>
public class ArmyGood2TipView : UIBaseView {

    public GameObject btnClose;
    public GameObject btnEnter;
    private bool isInit = false;

	private void init()
    {
        if (isInit)
            return;
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] {
            "btnClose",
        });
        Utils.setUiItemWithSameName(this, new string[] {
            "btnEnter",
        },"btn");
		
        UIEventListener.Get(btnClose).onClick = onClickClose;
       UIEventListener.Get(btnEnter).onClick = onClickLucky;
    }

   private void onClickLucky(GameObject go)
    {
		new ArmyRequestHelpRqst(Proxy.armyGood2TipProxy.selectedId).send();
       
		StartCoroutine(onSumbitSearch1111());
    }

   private IEnumerator onSumbitSearch1111()
   {
       yield return new WaitForSeconds(0.1f);
       hide();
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
	}
}
