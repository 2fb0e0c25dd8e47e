/*
 * Form that submits a name and an ID as an FCMSetRqst. onClickSure validates the inputs and then
 * sends only while Proxy.projectTipProxy.isSend is false. Before sending it sets the flag and
 * starts a two-second timer that clears the flag again; the proxy's response handler also clears
 * it. show resets the flag, so reopening the form never starts out blocked.
 */
using System.Collections;
using UnityEngine;

public class ProjectTipView : UIBaseView
{
    public GameObject btnSure;
    public GameObject btnCancel;
    public UIInput inputID;
    public UIInput inputName;

    private void Awake()
    {
        Utils.setUiItemWithSameName(this, new string[] { "inputName" }, "inputName");
        Utils.setUiItemWithSameName(this, new string[] { "inputID" }, "inputID");
        Utils.setUiItemWithSameName(this, new string[] { "btnSure", "btnCancel" }, string.Empty);

        UIEventListener.Get(btnSure).onClick = onClickSure;
        UIEventListener.Get(btnCancel).onClick = onClickCancel;
    }

    private void onClickSure(GameObject go)
    {
        string _name = inputName.value;
        string _id = inputID.value;
        // Checks stop at the first failure in this order: empty name, empty ID, name shorter than
        // 2, ID length not 15 or 18. A 17-character ID is rejected.
        if (string.IsNullOrEmpty(_name))
        {
            Proxy.textTipProxy.addText("请输入名字！");
            return;
        }
        else if (string.IsNullOrEmpty(_id))
        {
            Proxy.textTipProxy.addText("请输入身份证！");
            return;
        }
        else if (_name.Length < 2)
        {
            Proxy.textTipProxy.addText("名字至少两个字！");
            return;
        }
        else if (_id.Length != 15 && _id.Length != 18)
        {
            Proxy.textTipProxy.addText("身份证格式不正确！");
            return;
        }

        //发送身份校验
        if (Proxy.projectTipProxy.isSend == false)
        {
            Proxy.projectTipProxy.isSend = true;
            // Cancels any earlier reset timer so that only the newest one clears the flag.
            this.StopAllCoroutines();
            this.StartCoroutine(delayReset());
            //发送消息
            new FCMSetRqst(_name, _id).send();
        }

    }

    private void onClickCancel(GameObject go)
    {
        this.hide();
    }

    public override void show()
    {
        base.show();
        Proxy.projectTipProxy.isSend = false;
        this.redraw();
    }

    public override void hide()
    {
        base.hide();
    }

    IEnumerator delayReset()
    {
        yield return new WaitForSeconds(2);
        Proxy.projectTipProxy.isSend = false;
    }

    public void redraw()
    {
        
    }
}
