/*
 * Turns a server notice log into ticker text and shows it on a tweened label that hides itself
 * when the tween ends.
 */
using UnityEngine;
using System;
using protocol;

public class RevelEncoreItemVo
{
    public string labContent;
    public RevelEncoreItemVo(CommonEventNoticeLog log)
    {
        // The task's IsNotice template is split on '|', each piece gets {player} and {item}
        // replaced by colored markup, and the pieces are joined with no separator. For example,
        // "{player} got|{item}" becomes "[eaff00]name[-] got[f6ff04]item name[-]".
        string[] temStr = BaseData.EventTaskBaseMap[log.eventTaskId].IsNotice.Split('|');
        for (int i = 0; i < temStr.Length; i++)
        {
            temStr[i] = temStr[i].Replace("{player}", "[eaff00]" + log.name + "[-]");
            temStr[i] = temStr[i].Replace("{item}",
                "[f6ff04]" + Proxy.userProxy.getItemName(log.itemType, log.itemId) + "[-]");
            // labContent starts as null, and C# concatenation treats null as empty, so the first
            // piece needs no special case.
            labContent += temStr[i];
        }
    }
}

public class RevelEncoreItem : BaseItemRender
{
    public UILabel labContent;
    public TweenPosition tweenPosition;

    private bool isInit;

    private void init()
    {
        if (isInit)
        {
            return;
        }

        isInit = true;
        tweenPosition = GetComponent<TweenPosition>();
        Utils.setUiItemWithSameName(this, new string[] { "labContent" }, "");
        // When the tween finishes the item deactivates itself, so each entry disappears after one
        // pass.
        EventDelegate.Add(tweenPosition.onFinished, onFinish);
    }

    private void onFinish()
    {
        gameObject.SetActive(false);
    }

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        RevelEncoreItemVo vo = data as RevelEncoreItemVo;
        
    
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        
        labContent.text = vo.labContent;
    }
}
