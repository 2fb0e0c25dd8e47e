/*
 * Confirmation popup for activating a medal skill. show records the skill id. Confirming checks
 * the cost, then sends MedalSkillActiveRqst for the selected page and that id and closes the
 * popup.
 */
using UnityEngine;

public class MedalSkillTipPanel : MonoBehaviour
{
    public GameObject btnSure;
    public GameObject btnClose;
    private bool isInit;

    private int id;

    public MedalSkillTipPanel()
    {
    }
    private void init()
    {
        if (isInit)
        {
            return;
        }
        this.isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "btnClose", "btnSure" }, string.Empty);
        UIEventListener.Get(this.btnClose).onClick = this.onClickClose;
        UIEventListener.Get(this.btnSure).onClick = this.onClickSure;
    }

    private void onClickClose(GameObject go)
    {
        this.hide();
    }
    private void onClickSure(GameObject go)
    {
		// Activation costs 1000 MEDAL_MONEY; when costItemEnough returns false, the popup stays
		// open and no request is sent.
		if(!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.MEDAL_MONEY,1000,true))
        {
            return;
        }

        new MedalSkillActiveRqst(Model.medalVo.selectedPage.index, id).send();
        this.hide();
    }

    void Awake()
    {
        this.init();
    }

    public void show(int id)
    {
		init();
        this.gameObject.SetActive(true);
        // The id is stored before redraw so any drawing uses the new skill.
        this.id = id;
        this.redraw();
    }
    public void hide()
    {
        this.gameObject.SetActive(false);
    }
    public void redraw()
    {
    }
}
