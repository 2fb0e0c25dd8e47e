/*
 * Holds screen-time state shared with ScreenTimeLayer and parses the JSON popup config into typed
 * objects. ScreenTimeProxy listens for the sign, gift-claim and login messages. It updates isSend,
 * bHadSign and bHadGetAward, refreshes the open view, and shows or hides the entry buttons on the
 * index scene. Each config class sets defaults first and then overwrites a field only when its key
 * is present. Nested url_info objects supply url and target. ScreenTimeDetailPopConfig parses
 * anything only when its only_first gate passes, and it records in
 * Proxy.screenTimeDetailProxy.HadPopFirstTime that a popup was parsed.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ScreenTimeProxy : UIProxy<ScreenTimeLayer>
{
    /// <summary>
    /// Send guard for sign requests. The layer sets it before sending; onFCMSet, delayReset and
    /// show() clear it.
    /// </summary>
    public bool isSend = false;
    public bool bHadSign = false;
    public bool bHadGetAward = false;
    /// <summary>
    /// How many more times the under-18 prompt may appear. sendSignInfo only shows it while this is
    /// above 0.
    /// </summary>
    public int remodeLower18 = 1;
    /// <summary>
    /// Registers the three message handlers after init(), so the proxy must be constructed before
    /// any of these messages arrive.
    /// </summary>
    public ScreenTimeProxy()
    {
        init();

        MsgManager.Instance.addEventListener(protocol.MSG.FCMSet, new VelvitroEvent(onFCMSet));
        MsgManager.Instance.addEventListener(protocol.MSG.ChenMiGiftAward, new VelvitroEvent(onChenMiGiftAward));
        MsgManager.Instance.addEventListener(protocol.MSG.Login, new VelvitroEvent(onLogin));
    }

    /// <summary>
    /// Any reply clears the send guard. Only cm values 0 and 1 mark the player as signed and
    /// refresh an open view; other values leave bHadSign unchanged.
    /// </summary>
    public void onFCMSet(GameEventArgs e)
    {
        isSend = false;
        var data = e.data as protocol.Message;
        protocol.FCMSetResponse response = data.response.fCMSetResponse;
        if (response.cm == 0 || response.cm == 1)
        {
            bHadSign = true;
            if (view != null && view.gameObject.activeInHierarchy)
            {
                view.updateAfterSign();
            }
        }
    }

    /// <summary>
    /// Applies the reward update to the user model before showing the reward tip, then marks the
    /// gift claimed. The view is hidden only if it is open, but the index-scene button is always
    /// removed.
    /// </summary>
    public void onChenMiGiftAward(GameEventArgs e)
    {
        var data = e.data as protocol.Message;
        protocol.ChenMiGiftAwardResponse response = data.response.chenMiGiftAwardResponse;
        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();
        bHadGetAward = true;
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.hide();
        }

        // Repositioning after hiding the button closes the gap it left in the right-side grid.
        Proxy.indexSceneProxy.view.Btn_screenTime.SetActive(false);
        Proxy.indexSceneProxy.view.rightBtnGrid.Reposition();
    }

    /// <summary>
    /// Sets both flags from the login data. The screen-time button is shown only while the gift is
    /// unclaimed; the rule button is always shown.
    /// </summary>
    void onLogin(GameEventArgs e)
    {
        var data = e.data as protocol.Message;
        protocol.LoginResponse login = data.response.loginResponse;

        bHadSign = login.commonChenMi.isAuthPass;
        bHadGetAward = login.commonChenMi.isGiftAward;

        Proxy.indexSceneProxy.view.Btn_screenTime.SetActive(false);
        Proxy.indexSceneProxy.view.Btn_outRule.SetActive(false);

        if(!bHadGetAward)
        {
            Proxy.indexSceneProxy.view.Btn_screenTime.SetActive(true);
        }
        Proxy.indexSceneProxy.view.Btn_outRule.SetActive(true);
        Proxy.indexSceneProxy.view.rightBtnGrid.Reposition();
    }
}


/// <summary>
/// Parsed link entry. Without a name key it shows the default caption; without url_info the url
/// stays empty, so the detail layer binds no click.
/// </summary>
public class ScreenTimeDetailPopLinkButton
{
    public string name;
    public string url;
    public string target;
    public ScreenTimeDetailPopLinkButton(LitJson.JsonData linkData)
    {
        name = "查看详情";
        url = string.Empty;
        target = "_blank";
        if (linkData != null)
        {
            if (linkData.Keys.Contains(nameof(name)))
            {
                name = linkData[nameof(name)].ToString();
            }
            if (linkData.Keys.Contains("url_info"))
            {
                if (linkData["url_info"].Keys.Contains(nameof(url)))
                {
                    url = linkData["url_info"][nameof(url)].ToString();
                }
                if (linkData["url_info"].Keys.Contains(nameof(target)))
                {
                    target = linkData["url_info"][nameof(target)].ToString();
                }
            }
        }
    }
}
/// <summary>
/// One popup button. A missing func falls to the URL branch of registerClickEvent, and a missing
/// url there leaves the button without a new handler.
/// </summary>
public class ScreenTimeDetailPopButton
{
    public string name;
    public string func;
    public string url;
    public string target;
    public ScreenTimeDetailPopButton(LitJson.JsonData popButtonData)
    {
        name = string.Empty;
        func = string.Empty;
        url = string.Empty;
        target = "_blank";

        if (popButtonData != null)
        {
            if (popButtonData.Keys.Contains(nameof(name)))
            {
                name = popButtonData[nameof(name)].ToString();
            }
            if (popButtonData.Keys.Contains(nameof(func)))
            {
                func = popButtonData[nameof(func)].ToString();
            }
            if (popButtonData.Keys.Contains("url_info"))
            {
                if (popButtonData["url_info"].Keys.Contains(nameof(url)))
                {
                    url = popButtonData["url_info"][nameof(url)].ToString();
                }
                if (popButtonData["url_info"].Keys.Contains(nameof(target)))
                {
                    target = popButtonData["url_info"][nameof(target)].ToString();
                }
            }
        }
    }
}
/// <summary>
/// The close button's show flag is true only for the text "true" in any letter case; any other
/// value or a missing key keeps it false.
/// </summary>
public class ScreenTimeDetailPopCloseButton
{
    public bool show;
    public string func;
    public ScreenTimeDetailPopCloseButton(LitJson.JsonData popCloseButton)
    {
        show = false;
        func = string.Empty;

        if (popCloseButton != null)
        {
            if (popCloseButton.Keys.Contains(nameof(show)))
            {
                if (popCloseButton[nameof(show)].ToString().ToLower() == "true")
                {
                    show = true;
                }
                else
                {
                    show = false;
                }
            }
            if (popCloseButton.Keys.Contains(nameof(func)))
            {
                func = popCloseButton[nameof(func)].ToString();
            }
        }
    }
}
/// <summary>
/// time stays -1 when absent. int.Parse throws if the value is not an integer, so bad data fails
/// the whole config construction.
/// </summary>
public class ScreenTimeDetailPopFinal
{
    public int time;
    public string func;

    public string url;
    public string target;
    public ScreenTimeDetailPopFinal(LitJson.JsonData popFinal)
    {
        time = -1;
        func = string.Empty;
        url = string.Empty;
        target = "_blank";
        if (popFinal != null)
        {
            if (popFinal.Keys.Contains(nameof(time)))
            {
                time = int.Parse(popFinal[nameof(time)].ToString());
            }

            if (popFinal.Keys.Contains(nameof(func)))
            {
                func = popFinal[nameof(func)].ToString();
            }
            if (popFinal.Keys.Contains("url_info"))
            {
                if (popFinal["url_info"].Keys.Contains(nameof(url)))
                {
                    url = popFinal["url_info"][nameof(url)].ToString();
                }
                if (popFinal["url_info"].Keys.Contains(nameof(target)))
                {
                    target = popFinal["url_info"][nameof(target)].ToString();
                }
            }
        }
    }
}
public class ScreenTimeDetailPopConfig
{
    public bool bHadShow;
    public int type;
    public int only_first;
    public string title;
    public string content;
    public List<string> tips;
    public int moment;
    public ScreenTimeDetailPopLinkButton link;
    public List<ScreenTimeDetailPopButton> buttons;
    public ScreenTimeDetailPopCloseButton close_button;
    public ScreenTimeDetailPopFinal final;

    /// <summary>
    /// The gate passes when only_first is missing or "0", or when it is "1" and no popup has been
    /// parsed yet. Example: two configs both with only_first "1": the first is parsed and sets
    /// HadPopFirstTime, and the second keeps all its defaults with null lists. Any other only_first
    /// value also fails the gate.
    /// </summary>
    public ScreenTimeDetailPopConfig(LitJson.JsonData pop_configData)
    {
        type = 1;
        only_first = 0;
        title = string.Empty;
        content = string.Empty;
        moment = -1;
        bHadShow = false;
        if (pop_configData != null)
        {
            if (pop_configData.Keys.Contains(nameof(only_first)) == false
               || (pop_configData.Keys.Contains(nameof(only_first)) && pop_configData[nameof(only_first)].ToString() == "0")
               || (pop_configData.Keys.Contains(nameof(only_first)) && pop_configData[nameof(only_first)].ToString() == "1" && Proxy.screenTimeDetailProxy.HadPopFirstTime == false))
            {
                // This is set whenever the gate passes, including for only_first "0", so a parsed
                // "0" config also uses up a later "1" config.
                Proxy.screenTimeDetailProxy.HadPopFirstTime = true;

                if (pop_configData.Keys.Contains(nameof(type)))
                {
                    type = int.Parse(pop_configData[nameof(type)].ToString());
                }
                if (pop_configData.Keys.Contains(nameof(only_first)))
                {
                    only_first = int.Parse(pop_configData[nameof(only_first)].ToString());
                }

                if (pop_configData.Keys.Contains(nameof(title)))
                {
                    title = pop_configData[nameof(title)].ToString();
                }
                if (pop_configData.Keys.Contains(nameof(content)))
                {
                    content = pop_configData[nameof(content)].ToString();
                }
                if (pop_configData.Keys.Contains(nameof(tips)))
                {
                    tips = new List<string>();
                    // Each tip is stored as the value's string form. The detail layer displays
                    // only the first four.
                    for (int i = 0; i < pop_configData[nameof(tips)].Count; ++i)
                    {
                        tips.Add(pop_configData[nameof(tips)][i].ToString());
                    }
                }
                if (pop_configData.Keys.Contains(nameof(moment)))
                {
                    moment = int.Parse(pop_configData[nameof(moment)].ToString());
                }

                if (pop_configData.Keys.Contains(nameof(link)))
                {
                    link = new ScreenTimeDetailPopLinkButton(pop_configData[nameof(link)]);
                }
                if (pop_configData.Keys.Contains(nameof(buttons)))
                {
                    buttons = new List<ScreenTimeDetailPopButton>();
                    for (int i = 0; i < pop_configData[nameof(buttons)].Count; ++i)
                    {
                        buttons.Add(new ScreenTimeDetailPopButton(pop_configData[nameof(buttons)][i]));
                    }
                }
                if (pop_configData.Keys.Contains(nameof(close_button)))
                {
                    close_button = new ScreenTimeDetailPopCloseButton(pop_configData[nameof(close_button)]);
                }
                if (pop_configData.Keys.Contains(nameof(final)))
                {
                    final = new ScreenTimeDetailPopFinal(pop_configData[nameof(final)]);
                }
            }
        }
    }
}
