/*
 * Drives the screen-time reward window, where a player enters a name and an 18-character ID to
 * sign up and then claims a gift. Awake binds the widgets and wires every button. The entry,
 * notice and under-18 panels send the player back and forth between one another, and the confirm
 * buttons end in sendSignInfo. show() fills three prize slots from base data and shows either the
 * sign or the claim marker from Proxy.screenTimeProxy.bHadSign. sendSignInfo validates the input
 * and may show the under-18 prompt once. Otherwise it sends an FCMSetRqst, guarded by the proxy's
 * isSend flag, which delayReset or the reply clears. After a reply the proxy calls
 * updateAfterSign.
 */
using UnityEngine;
using System.Collections;

public class ScreenTimeLayer : UIBaseView
{
    public GameObject btnClose;
    public GameObject Img_noticSign;
    public GameObject Img_noticDraw;
    public GameObject Btn_sign;
    public GameObject Btn_draw;
    public GameObject Img_propBg1;
    public GameObject Img_propBg2;
    public GameObject Img_propBg3;
    public GameObject Panel_enterInfo;
    public GameObject Panel_lower18;
    public GameObject Panel_notic;
    public UIInput inputID;
    public UIInput inputName;

    /// <summary>
    /// Holds the three prize backgrounds in slot order. show() reads gift entries by the same
    /// index, so the gift list must have at least as many entries.
    /// </summary>
    public System.Collections.Generic.List<GameObject> propBgArr = new System.Collections.Generic.List<GameObject>();

    void Awake()
    {
        // Binds the public fields to children of the same name. The calls below give a parent path
        // as the last argument for widgets nested deeper.
        Utils.setUiItemWithSameName(this, new string[] { "btnClose", "Img_noticSign", "Img_noticDraw", "Img_propBg1", "Img_propBg2", "Img_propBg3", "Panel_enterInfo", "Panel_lower18", "Panel_notic" }, "");
        Utils.setUiItemWithSameName(this, new string[] { "Btn_sign" }, "Img_noticSign");
        Utils.setUiItemWithSameName(this, new string[] { "Btn_draw" }, "Img_noticDraw");

        Utils.setUiItemWithSameName(this, new string[] { "inputName" }, "Panel_enterInfo/inputName");
        Utils.setUiItemWithSameName(this, new string[] { "inputID" }, "Panel_enterInfo/inputID");

        //关闭按钮事件
        UIEventListener.Get(btnClose).onClick = (GameObject go) =>
        {
            Proxy.screenTimeProxy.hide();
        };

        // The sign button only opens the entry panel; nothing is sent until the confirm button
        // there is pressed.
        UIEventListener.Get(Btn_sign).onClick = (GameObject go) =>
        {
            Panel_enterInfo.SetActive(true);
        };

        UIEventListener.Get(Btn_draw).onClick = (GameObject go) =>
        {
            // Sends the gift-claim request. The result is handled by
            // ScreenTimeProxy.onChenMiGiftAward, which also hides this window.
            new BaseRqst(protocol.MSG.ChenMiGiftAward).send();
            return;
        };

        //奖品图片列表
        propBgArr.Add(Img_propBg1);
        propBgArr.Add(Img_propBg2);
        propBgArr.Add(Img_propBg3);

        // 实名认证界面关闭按钮
        GameObject enterInfoBtnClose = Utils.FindChild(Panel_enterInfo.transform, "btnClose").gameObject;
        UIEventListener.Get(enterInfoBtnClose).onClick = (GameObject go) =>
        {
            Panel_enterInfo.SetActive(false);
        };

        // 实名认证界面取消按钮
        GameObject enterInfoBtnCancel = Utils.FindChild(Panel_enterInfo.transform, "btnCancel").gameObject;
        // Cancelling entry does not close the flow: it opens the notice panel, whose confirm
        // button leads back to entry.
        UIEventListener.Get(enterInfoBtnCancel).onClick = (GameObject go) =>
        {
            Panel_enterInfo.SetActive(false);
            Panel_notic.SetActive(true);
        };

        // 实名认证 确认并提交
        GameObject enterInfoBtnSure = Utils.FindChild(Panel_enterInfo.transform, "btnSure").gameObject;
        UIEventListener.Get(enterInfoBtnSure).onClick = (GameObject go) =>
        {
            sendSignInfo();
        };

        // 提示框界面关闭确定按钮
        GameObject btnNoticClose = Utils.FindChild(Panel_notic.transform, "btnClose").gameObject;
        UIEventListener.Get(btnNoticClose).onClick = (GameObject go) =>
        {
            Panel_notic.SetActive(false);
        };

        // 提示框 确定按钮
        GameObject btnNoticSure = Utils.FindChild(Panel_notic.transform, "btnSure").gameObject;
        UIEventListener.Get(btnNoticSure).onClick = (GameObject go) =>
        {
            Panel_notic.SetActive(false);
            Panel_enterInfo.SetActive(true);
        };


        // 未成年弹框关闭按钮
        GameObject btnLower18Close = Utils.FindChild(Panel_lower18.transform, "btnClose").gameObject;
        UIEventListener.Get(btnLower18Close).onClick = (GameObject go) =>
        {
            Panel_lower18.SetActive(false);
        };

        // 未成年弹框 重新实名
        GameObject btnLower18Sure = Utils.FindChild(Panel_lower18.transform, "btnSure").gameObject;
        UIEventListener.Get(btnLower18Sure).onClick = (GameObject go) =>
        {
            Panel_lower18.SetActive(false);
            Panel_enterInfo.SetActive(true);
        };
        //未成年弹框 继续实名
        GameObject btnLower18Cancel = Utils.FindChild(Panel_lower18.transform, "btnCancel").gameObject;
        // Continuing from the under-18 prompt submits with bCheckLow18 false, so the prompt is not
        // shown again for this attempt.
        UIEventListener.Get(btnLower18Cancel).onClick = (GameObject go) =>
        {
            Panel_lower18.SetActive(false);
            sendSignInfo(false);
        };

    }

    /// <summary>
    /// Prepares the window each time it opens. It clears the send guard, fills the prize slots,
    /// shows exactly one of the sign and claim markers, and closes all three sub-panels.
    /// </summary>
    public override void show()
    {
        base.show();
        Proxy.screenTimeProxy.isSend = false;
        
        // 默认隐藏签到领取按钮
        Img_noticSign.SetActive(false);
        Img_noticDraw.SetActive(false);

        // The gift list is looked up by the int value of variable entry 91. Slots 0 to 2 read
        // giftInfoArr[0] to [2].
        System.Collections.Generic.IList<GiftBaseVo> giftInfoArr = BaseData.GiftBaseMap[BaseData.VariableBaseMap[91].intValue];
        for (int i = 0; i < propBgArr.Count; i++)
        {
            UILabel Txt_propName = Utils.FindChild(propBgArr[i].transform, "Txt_propName").GetComponent<UILabel>();
            Txt_propName.text = Proxy.userProxy.getItemName((protocol.ITEM_TYPE)giftInfoArr[i].ItemType, giftInfoArr[i].ItemId);
            UILabel Txt_iconNum = Utils.FindChild(propBgArr[i].transform, "Txt_iconNum").GetComponent<UILabel>();
            Txt_iconNum.text = "X" + giftInfoArr[i].ItemNum;
            UISprite Img_icon = Utils.FindChild(propBgArr[i].transform, "Img_icon").GetComponent<UISprite>();
            Img_icon.spriteName = Proxy.userProxy.getItemIcon((protocol.ITEM_TYPE)giftInfoArr[i].ItemType, giftInfoArr[i].ItemId, false);

            var experience = Utils.FindChild(propBgArr[i].transform, "experience").gameObject;
            experience.SetActive(false);
            // The child named experience is hidden for every item and shown only for item types 7,
            // 17 and 18.
            if(giftInfoArr[i].ItemType == 7 || giftInfoArr[i].ItemType == 17 || giftInfoArr[i].ItemType == 18)
            {
                experience.SetActive(true);
            }
        }

        // Not signed shows the sign marker and signed shows the claim marker; both were hidden
        // above, so only one stays visible.
        if (!Proxy.screenTimeProxy.bHadSign)
        {
            Img_noticSign.SetActive(true);
        }
        else
        {
            Img_noticDraw.SetActive(true);
        }

        // 默认不显示
        Panel_enterInfo.SetActive(false);
        Panel_lower18.SetActive(false);
        Panel_notic.SetActive(false);
    }

    /// <summary>
    /// Called by the proxy after a successful sign reply, always with no argument, so the under-18
    /// panel is not opened on that path.
    /// </summary>
    public void updateAfterSign(bool bShowLower18 = false)
    {
        Panel_enterInfo.SetActive(false);
        // 实名完成：隐藏实名按钮，显示领取按钮
        Img_noticSign.SetActive(false);
        Img_noticDraw.SetActive(true);

        if (bShowLower18)
        {
            Panel_lower18.SetActive(true);
        }
    }
    
    /// <summary>
    /// Clears the send guard two seconds after a send, so the player can retry if no reply arrives;
    /// a reply clears it sooner.
    /// </summary>
    IEnumerator delayReset()
    {
        yield return new WaitForSeconds(2);
        Proxy.screenTimeProxy.isSend = false;
    }

    /// <summary>
    /// Validates the name and ID and either shows the under-18 prompt or sends the sign request.
    /// Checks run in order, and the first failure shows a tip and returns: empty name, empty ID,
    /// name shorter than two characters, ID length other than 18, and finally a birth date that
    /// cannot be parsed.
    /// </summary>
    private void sendSignInfo(bool bCheckLow18 = true)
    {
        string strName = inputName.value;
        string strID = inputID.value;
        if (string.IsNullOrEmpty(strName))
        {
            Proxy.textTipProxy.addText("请输入名字！");
            return;
        }
        if (string.IsNullOrEmpty(strID))
        {
            Proxy.textTipProxy.addText("请输入身份证！");
            return;
        }

        if(strName.Length < 2)
        {
            Proxy.textTipProxy.addText("名字至少两个字！");
            return;
        }
        if (strID.Length != 18)
        {
            Proxy.textTipProxy.addText("身份证格式不正确！");
            return;
        }
        bool bLowerLimit = false;
        string strDate;
        System.DateTime dt;
        if (strID.Length == 18)
        {
            // Characters 6 to 13 hold the birth date as yyyyMMdd; if they are not a valid date
            // the format tip is shown and nothing is sent.
            strDate = strID.Substring(6, 8);
            if (!System.DateTime.TryParseExact(strDate, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out dt))
            {
                Proxy.textTipProxy.addText("身份证格式不正确！");
                return;
            }
        }
        else
        {
            strDate = strID.Substring(6, 6);
            dt = System.DateTime.ParseExact(strDate, "yyMMdd", null);
        }
        System.DateTime timeNow = System.DateTime.Now;

        // bLowerLimit becomes true when the birth date is 18 or more years back. A year difference
        // of 19 sets it. With exactly 18, the current month must be past the birth month, or the
        // same month with the day reached. With 17, it stays false.
        if (timeNow.Year - dt.Year > 18)
        {
            bLowerLimit = true;
        }else if ((timeNow.Year - dt.Year == 18))
        {
            if (timeNow.Month > dt.Month)
            {
                bLowerLimit = true;
            }
            else if (timeNow.Month == dt.Month)
            {
                if (timeNow.Day >= dt.Day)
                    bLowerLimit = true;
            }
        }

        // 如果没有满18周岁，且提示次数还有，则提示是否使用
        if (bCheckLow18 && bLowerLimit == false && Proxy.screenTimeProxy.remodeLower18 > 0)
        {
            Panel_lower18.SetActive(true);
            Panel_enterInfo.SetActive(false);
            --Proxy.screenTimeProxy.remodeLower18;
        }
        else
        {
            // A send still in flight blocks a second one until the reply or delayReset clears
            // isSend.
            if(Proxy.screenTimeProxy.isSend)
            {
                return;
            }
            Proxy.screenTimeProxy.isSend = true;
            // 延时防多次点击
            StopAllCoroutines();
            StartCoroutine(delayReset());
            new FCMSetRqst(strName, strID).send();
        }
    }

    /// <summary>
    /// Destroys the window; show() on a later instance runs Awake again to rewire everything.
    /// </summary>
    public override void hide()
    {
        Destroy(this.gameObject);
    }
}
