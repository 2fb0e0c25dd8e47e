/*
 * Builds a screen-time detail popup from a ScreenTimeDetailPopConfig and adds clickable links
 * inside its tip labels. show(config, bBlack) runs init() once to cache the child widgets, clears
 * every label and hides every button, then fills them from the config. Tip strings go through
 * createRichText, which turns "|"-separated segments into coloured text and NGUI [url] markup.
 * MyOpenURLOnClick, added to each tip label, reads the URL under the click and opens it. Buttons
 * get handlers through registerClickEvent, which sends named actions to
 * Proxy.screenTimeDetailProxy or opens a URL.
 */
using System;
using UnityEngine;
/// <summary>
/// Click handler for a UILabel whose text holds [url=...] markup, such as the tip labels filled by
/// createRichText.
/// </summary>
public class MyOpenURLOnClick : OpenURLOnClick
{
    /// <summary>
    /// NGUI sends OnClick to the clicked object. The label is asked which link lies under
    /// UICamera.lastWorldPosition, so a click on plain text finds no URL.
    /// </summary>
    void OnClick()
    {
        UILabel lbl = GetComponent<UILabel>();

        if (lbl != null)
        {
            // Find the hyperlink under the mouse position
            string url = lbl.GetUrlAtPosition(UICamera.lastWorldPosition);

            // A click outside any link returns an empty URL, and nothing is opened.
            if (!string.IsNullOrEmpty(url))
            {
                // The target is always passed as empty, so any target named in the tip string is
                // not used here.
                Utils.jumpToURL(url, string.Empty);
            }
        }
    }
}
public class ScreenTimeDetailLayer : UIBaseView
{
    /// <summary>
    /// Guards init() so the child lookups and the AddComponent calls run only once per instance.
    /// Otherwise each show would add another MyOpenURLOnClick to each tip label.
    /// </summary>
    bool isInit;
    UILabel Txt_title;
    UILabel Txt_content;
    UILabel Txt_tipTitle;
    UILabel Txt_tips1;
    UILabel Txt_tips2;
    UILabel Txt_tips3;
    UILabel Txt_tips4;
    UILabel Txt_tipCanClick;
    UIGrid Grid_Btn;
    UITable Table_Tips;
    GameObject Btn1;
    GameObject Btn2;
    GameObject Btn3;
    GameObject Btn_close;
    GameObject Btn_detailInfo;
    /// <summary>
    /// Caches the child widgets by name. Every name must exist under this transform, because each
    /// FindChild result has .gameObject read at once and each tip label is used right away.
    /// </summary>
    void init()
    {
        if (isInit)
        {
            return;
        }

        isInit = true;
        Txt_title = Utils.FindChildByType<UILabel>(transform, "Txt_title");
        Txt_content = Utils.FindChildByType<UILabel>(transform, "Txt_content");
        Txt_tipTitle = Utils.FindChildByType<UILabel>(transform, "Txt_tipTitle");
        Txt_tips1 = Utils.FindChildByType<UILabel>(transform, "Txt_tips1");
        // Each tip label gets its own click handler so links written into it by createRichText can
        // be opened.
        Txt_tips1.gameObject.AddComponent<MyOpenURLOnClick>();
        Txt_tips2 = Utils.FindChildByType<UILabel>(transform, "Txt_tips2");
        Txt_tips2.gameObject.AddComponent<MyOpenURLOnClick>();
        Txt_tips3 = Utils.FindChildByType<UILabel>(transform, "Txt_tips3");
        Txt_tips3.gameObject.AddComponent<MyOpenURLOnClick>();
        Txt_tips4 = Utils.FindChildByType<UILabel>(transform, "Txt_tips4");
        Txt_tips4.gameObject.AddComponent<MyOpenURLOnClick>();        
        Grid_Btn = Utils.FindChildByType<UIGrid>(transform, "Grid_Btn");
        Table_Tips = Utils.FindChildByType<UITable>(transform, "Table_Tips");
        Btn1 = Utils.FindChild(transform, "Btn1").gameObject; 
        Btn2 = Utils.FindChild(transform, "Btn2").gameObject;
        Btn3 = Utils.FindChild(transform, "Btn3").gameObject;
        Btn_detailInfo = Utils.FindChild(transform, "Btn_detailInfo").gameObject;
        Btn_close = Utils.FindChild(transform, "Btn_close").gameObject;
    }
    /// <summary>
    /// The parameterless override does nothing, so the popup only appears through the overload that
    /// takes a config.
    /// </summary>
    public override void show()
    {
     
    }
    /// <summary>
    /// Resets the popup and fills it from the config. A config whose only_first gate failed has
    /// empty title and content and null lists, so it shows an empty popup.
    /// </summary>
    public void show(ScreenTimeDetailPopConfig screenTimeDetailPopConfig, bool bBlack = false)
    {
        // A null config returns before init and base.show, so nothing is displayed.
        if(screenTimeDetailPopConfig == null)
        {
            return;
        }
        init();

        base.show();

        UISprite battleBgBlack= Utils.FindChildByType<UISprite>(transform, "battleBgBlack");
        // The backdrop is fully opaque when the proxy's Code is "203" or bBlack is true; otherwise
        // it is half transparent.
        if (Proxy.screenTimeDetailProxy.Code == "203" || bBlack)
        {
            battleBgBlack.alpha = 1;
        }
        else
        {
            battleBgBlack.alpha = 0.5f;
        }
        // Everything is cleared and hidden first, so text or buttons left from an earlier show on
        // this instance do not remain when the new config has fewer entries.
        Txt_title.text = string.Empty;
        Txt_content.text = string.Empty;
        Txt_tipTitle.text = string.Empty;
        Txt_tips1.text = string.Empty;
        Txt_tips2.text = string.Empty;
        Txt_tips3.text = string.Empty;
        Txt_tips4.text = string.Empty;

        Btn1.SetActive(false);
        Btn2.SetActive(false);
        Btn3.SetActive(false);
        Btn_detailInfo.SetActive(false);
        Btn_close.SetActive(false);

        Txt_title.text = screenTimeDetailPopConfig.title;
        Txt_content.text = screenTimeDetailPopConfig.content;
        if (screenTimeDetailPopConfig.tips != null && screenTimeDetailPopConfig.tips.Count>0)
        {
            // The tip heading is set only when there is at least one tip, so an empty list leaves
            // the whole tips area blank.
            Txt_tipTitle.text = "温馨提示";
            for(int i = 0;i< screenTimeDetailPopConfig.tips.Count;i++)
            {
                // Only four tip labels exist, so tips from index 4 onward are skipped.
                switch (i)
                {
                    case 0:
                        createRichText(Txt_tips1, screenTimeDetailPopConfig.tips[0]);
                        break;
                    case 1:
                        createRichText(Txt_tips2, screenTimeDetailPopConfig.tips[1]);
                        break;
                    case 2:
                        createRichText(Txt_tips3, screenTimeDetailPopConfig.tips[2]);
                        break;
                    case 3:
                        createRichText(Txt_tips4, screenTimeDetailPopConfig.tips[3]);
                        break;
                }
            }
        }

        if (screenTimeDetailPopConfig.link != null)
        {
            Btn_detailInfo.SetActive(true);
            Utils.FindChildByType<UILabel>(Btn_detailInfo.transform, "Label").text = screenTimeDetailPopConfig.link.name;
            // The func argument is empty, so registerClickEvent takes its default branch and binds
            // a URL jump only if link.url is not empty.
            registerClickEvent(Btn_detailInfo, string.Empty, screenTimeDetailPopConfig.link.url, screenTimeDetailPopConfig.link.target);
        }

        if (screenTimeDetailPopConfig.buttons != null)
        {
            for (int i = 0; i < screenTimeDetailPopConfig.buttons.Count; i++)
            {
                GameObject BtnX = null;
                // Only three buttons exist; for index 3 and above BtnX stays null and the entry is
                // skipped.
                switch (i)
                {
                    case 0:
                        BtnX = Btn1;
                        break;
                    case 1:
                        BtnX = Btn2;
                        break;
                    case 2:
                        BtnX = Btn3;
                        break;
                }

                if (BtnX!= null)
                {
                    BtnX.SetActive(true);
                    Utils.FindChildByType<UILabel>(BtnX.transform, "Label").text = screenTimeDetailPopConfig.buttons[i].name;
                    registerClickEvent(BtnX, screenTimeDetailPopConfig.buttons[i].func, screenTimeDetailPopConfig.buttons[i].url, screenTimeDetailPopConfig.buttons[i].target);
                }
            }
        }

        // The close button appears only when close_button exists and its show flag is true. A
        // missing block leaves it hidden.
        if (screenTimeDetailPopConfig.close_button != null && screenTimeDetailPopConfig.close_button.show)
        {
            Btn_close.SetActive(true);

            registerClickEvent(Btn_close, screenTimeDetailPopConfig.close_button.func);
        }

        // Runs last, after the buttons and tips were shown or hidden above, so the grid and table
        // lay out the current set of children.
        Grid_Btn.Reposition();
        Table_Tips.Reposition();
    }
    /// <summary>
    /// Binds one click action to a button by eventName. The four known names call the matching
    /// proxy method with url and target; anything else, including an empty name, becomes a URL
    /// jump.
    /// </summary>
    void registerClickEvent(GameObject btn, string eventName, string url = "", string target = "")
    {
        switch (eventName)
        {
            case "exit_game":
                // onClick is assigned, not added to, so binding the same button again replaces its
                // handler instead of stacking a second one.
                UIEventListener.Get(btn).onClick = (GameObject go) =>
                {
                    Proxy.screenTimeDetailProxy.exit_game(url, target);
                };
                break;
            case "wssfxx":
                UIEventListener.Get(btn).onClick = (GameObject go) =>
                {
                    Proxy.screenTimeDetailProxy.wssfxx(url, target);
                };
                break;
            case "switch_account":                
                UIEventListener.Get(btn).onClick = (GameObject go) =>
                {
                    Proxy.screenTimeDetailProxy.switch_account(url, target);
                };
                break;
            case "exit_popup":
                UIEventListener.Get(btn).onClick = (GameObject go) =>
                {
                    Proxy.screenTimeDetailProxy.exit_popup(url, target);
                };
                break;
            // With an empty url no handler is assigned and the button's existing onClick stays as
            // it is. This is what happens to a close button whose func is empty, since it passes
            // no url.
            default:
                // url跳转
                if (url!=string.Empty)
                {
                    UIEventListener.Get(btn).onClick = (GameObject go) =>
                    {
                        Utils.jumpToURL(url, target);
                    };
                }
                break;
        }
    }
    /// <summary>
    /// Turns one tip string into NGUI markup, one segment per "|". Segments containing "button"
    /// become orange underlined links; the rest become grey text.
    /// </summary>
    void createRichText(UILabel label, string str)
    {
        string[] strArr = str.Split('|');
        string strText = string.Empty;
        for (int i=0;i< strArr.Length;++i)
        {
            if (strArr[i].Contains("button"))
            {
                // Example: "(buttonU%target%T)Go" becomes "U%target%T)Go", then splits on ')' into
                // "U%target%T" and "Go". "U%target%T" becomes "U*T" and then "U" and "T", so the
                // output is [url=U]Go with "T" dropped.
                strArr[i] = strArr[i].Replace("(button", string.Empty);
                string[] strArr2 = strArr[i].Split(')');
                strArr2[0] = strArr2[0].Replace("%target%", "*");
                string[] strArr3 = strArr2[0].Split('*');
                // A link segment must contain ')' after the URL part, otherwise strArr2[1] is out
                // of range and this throws.
                strText += string.Format("[FAA61B][u][url={0}]{1}[/u][/url][-]", strArr3[0], strArr2[1]);
            }
            else
            {
                strText += string.Format("[6B6B6B]{0}[-]", strArr[i]);
            }
            // The label is set on every pass, but only the last assignment matters: the full
            // concatenation of all segments.
            label.text = strText;
        }
    }
    /// <summary>
    /// Hiding destroys the whole object, so each popup instance is shown once and cached widgets do
    /// not outlive it.
    /// </summary>
    public override void hide()
    {
        UnityEngine.GameObject.Destroy(this.gameObject);
    }
}
