/*
 * Lets a returning player bind an inviter's code and claim the bind reward. Each button checks
 * proxy state before sending any request, and shows a text tip and returns when a condition fails.
 * redraw shows the bound player's name once inviteCodeBind.uid is set.
 */
using UnityEngine;

public class ComeBackWelfarePanel : MonoBehaviour  {

    public UIInput inputID;
    public GameObject btnOK;
    public GameObject btnGet;
    public UILabel contentText;
    private bool isInit;
    void init()
    {
        if (isInit) return;
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "inputID", "btnGet" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] {  "btnOK" ,"contentText"}, string.Empty);
        UIEventListener.Get(btnGet).onClick = onClickGet;
        UIEventListener.Get(btnOK).onClick = onClickOk;
    }

    void Awake()
    {
        init();
    }

    /// <summary>
    /// Checks run in order: eligibility via isOlder, then an existing binding, then a non-empty
    /// code. The bind request is sent only when all three pass, and the input is cleared right
    /// after sending.
    /// </summary>
    void onClickOk(GameObject go)
    {
        if(!Proxy.olderRecallProxy.isOlder)
        {
            Proxy.textTipProxy.addText("当前未满足领取条件");
            return;
        }

        if(!string.IsNullOrEmpty(Proxy.olderRecallProxy.inviteCodeBind.uid))
        {
            Proxy.textTipProxy.addText("已经绑定用户");
            return;
        }
        if (string.IsNullOrEmpty(inputID.value))
        {
            Proxy.textTipProxy.addText("请输入邀请码");
            return;
        }
        new InviteCodeBindRqst(inputID.value).send();
        inputID.value = string.Empty;
    }

    /// <summary>
    /// Claiming needs the reward not yet taken and a bound uid. The request carries only its
    /// message id.
    /// </summary>
    void onClickGet(GameObject go)
    {
        if (Proxy.olderRecallProxy.boxTaked)
        {
            Proxy.textTipProxy.addText("奖励已经领取");
            return;
        }
        if (string.IsNullOrEmpty(Proxy.olderRecallProxy.inviteCodeBind.uid))
        {
            Proxy.textTipProxy.addText("请输入邀请码");
            return;
        }
        new BaseRqst(protocol.MSG.InviteInviteeBindInvitorRewardTake).send();
    }

    public void show()
    {
        gameObject.SetActive(true);
        init();
        redraw();
    }
    public void hide()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// An empty uid clears the label, so no earlier binding text remains.
    /// </summary>
    public void redraw()
    {
        if(!string.IsNullOrEmpty(Proxy.olderRecallProxy.inviteCodeBind.uid))
        {
            contentText.text = string.Format("当前已绑定：玩家{0}", Proxy.olderRecallProxy.inviteCodeBind.name);
        }
        else
        {
            contentText.text = string.Empty;
        }
    }
}
