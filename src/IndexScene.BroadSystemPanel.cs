/*
 * System-notice marquee using the same queue and repeat scheme as the normal broadcast panel, but
 * fed from server notice lists. Here hide() itself resets count to idle, and no current-message
 * reference is kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using protocol;
using UnityEngine;


public class IndexSceneBroadSystemPanel : MonoBehaviour
{
    public UILabel labContent;
    public TweenPosition tweenPosition;
    private bool isInit;

    private List<CommonNoticeGg> commonNoticeGgs = new List<CommonNoticeGg>();

    /// <summary>
    /// 滚动几次，0表示滚动一次
    /// </summary>
    private int broadCount = 3;
    public int count = -1;

    private void init()
    {
        if (isInit)
            return;
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "labContent"}, "info/tweenPosition");
        Utils.setUiItemWithSameName(this, new string[] { "tweenPosition" }, "info");
        EventDelegate.Add(tweenPosition.onFinished, onFinish);
    }

    private void onFinish()
    {
        count++;
        if (commonNoticeGgs.Count > 0)
            tryBroad();
        if (count < broadCount)
        {
            tweenPosition.ResetToBeginning();
            tweenPosition.enabled = true;
        }
        else
        {
            this.hide();
        }
    }

    private void Awake()
    {
        this.init();
    }

    public void show(List<CommonNoticeGg> showList)
    {
        // A null or empty list is ignored and does not activate the panel.
        if (showList == null || showList.Count <= 0)
            return;
        init();
        gameObject.SetActive(true);
        this.commonNoticeGgs.AddRange(showList);

        // Scrolling starts only when the panel is idle. Otherwise the new notices wait behind the
        // current one and are taken in order from the front of the list.
        if (commonNoticeGgs.Count > 0 && count == -1)
            tryBroad();
    }

    public void hide()
    {
        gameObject.SetActive(false);
        commonNoticeGgs.Clear();
        count = -1;
    }

    private void redraw()
    {
    }

    private void tryBroad()
    {
        count = 0;
        var commonNoticeGg = commonNoticeGgs[0];

        commonNoticeGgs.RemoveAt(0);
        // Each notice gets a red "系统提示：" prefix, and its text is shown in blue.
        labContent.text = string.Format("[ff0000]系统提示：[-][0078ff]{0}[-]", commonNoticeGg.text);
        var halfWidth = labContent.width / 2.0f + 183.0f;
        tweenPosition.from = new Vector3(halfWidth, 0.0f, 0.0f);
        tweenPosition.to = new Vector3(-halfWidth, 0.0f, 0.0f);
        tweenPosition.duration = 15.0f;
        tweenPosition.ResetToBeginning();
        tweenPosition.enabled = true;
    }
}
