/*
 * Scrolls player chat and lucky-draw broadcasts across a marquee, one message at a time. show()
 * adds a message to the queue and starts it only when the panel is idle, which is when count is
 * -1. The tween's finish callback increments count, starts the next queued message if there is
 * one, and replays the tween until count reaches broadCount; after that it hides the panel.
 * curShowIndexSceneBroadNormalVo holds the message on screen, so callers can ask whether a uid is
 * already showing or waiting.
 */
using System.Collections.Generic;
using System.Linq;
using protocol;
using UnityEngine;


public class IndexSceneBroadNormalVo
{
    public string text;
    public bool isGoldHorn;
    public string uid;

    public IndexSceneBroadNormalVo(string text, bool isGoldHorn, string uid)
    {
        this.isGoldHorn = isGoldHorn;
        this.text = text;
        this.uid = uid;
    }
}

public class IndexSceneBroadNormalPanel : MonoBehaviour
{
    public UILabel labContent;
    public GameObject horn;
    public TweenPosition tweenPosition;

    private bool isInit;
    public IndexSceneBroadNormalVo curShowIndexSceneBroadNormalVo;

    private List<IndexSceneBroadNormalVo> showList = new List<IndexSceneBroadNormalVo>();

    /// <summary>
    /// 滚动几次，0表示滚动一次
    /// </summary>
    private int broadCount = 3;
    /// <summary>
    /// -1 means idle. From 0 up, it counts the completed passes of the current message.
    /// </summary>
    public int count = -1;

    private void init()
    {
        if (isInit)
            return;
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "labContent", "horn" }, "info/tweenPosition");
        Utils.setUiItemWithSameName(this, new string[] { "tweenPosition" }, "info");
        EventDelegate.Add(tweenPosition.onFinished, onFinish);
    }

    private void onFinish()
    {
        // With broadCount 3, a lone message makes three passes: the finishes bring count to 1 and
        // 2, which replay the tween, and 3 hides the panel. A queued message resets count to 0
        // through tryBroad, so it gets its own passes.
        count++;
        // This is cleared before the next message starts, so bShowListContainUid stops matching
        // the message that just finished.
        curShowIndexSceneBroadNormalVo = null;
        if (showList.Count > 0)
            tryBroad();
        if (count < broadCount)
        {
            tweenPosition.ResetToBeginning();
            tweenPosition.enabled = true;
        }
        else
        {
            // Resetting count to idle before hiding lets the next show() start scrolling at once.
            count = -1;
            this.hide();
        }
    }

    private void Awake()
    {
        this.init();
    }

    public void show(ChatInfo chatInfo)
    {
        // The [rrggbb]…[-] pairs are NGUI color tags: purple for the name, blue for the text.
        var str = string.Format("[ae00ff]{0}：[-][0078ff]{1}[-]",
            chatInfo.name,
            chatInfo.text);

        var isGoldHorn = chatInfo.hornType == HORN_Type.GOLD_HORN;
        show(new IndexSceneBroadNormalVo(str, isGoldHorn, chatInfo.uid));
    }

    public void show(LuckBroadcastResponse response)
    {
        var str = string.Format("[0078ff]欧皇降临，祝贺[-][ae00ff]{0}：[-][0078ff]在卡牌抽奖中获得[-][ff6000]{1}x{2}[-]",
            response.name, Proxy.userProxy.getItemName(response.item), response.item.ItemNum);
        show(new IndexSceneBroadNormalVo(str, false, response.uid));
    }


    public void show(IndexSceneBroadNormalVo indexSceneBroadNormalVo)
    {
        init();
        gameObject.SetActive(true);
        showList.Add(indexSceneBroadNormalVo);

        if (showList.Count > 0 && count == -1)
            tryBroad();
    }

    public void hide()
    {
        gameObject.SetActive(false);
        // Hiding throws away every message still waiting.
        showList.Clear();
    }

    private void tryBroad()
    {
        count = 0;
        var IndexSceneBroadNormalVo = showList[0];
        curShowIndexSceneBroadNormalVo = IndexSceneBroadNormalVo;
        showList.RemoveAt(0);
        labContent.text = IndexSceneBroadNormalVo.text;
        horn.SetActive(IndexSceneBroadNormalVo.isGoldHorn);
        // The tween starts one label half-width plus 183 to the right and ends the same distance
        // to the left. A 400-wide label moves from 383 (403 with a gold horn) to -383 over 15 s.
        var halfWidth = labContent.width / 2.0f + 183.0f;
        var fix = IndexSceneBroadNormalVo.isGoldHorn ? 20.0f : 0.0f;
        tweenPosition.from = new Vector3(halfWidth + fix, 0.0f, 0.0f);
        tweenPosition.to = new Vector3(-halfWidth, 0.0f, 0.0f);
        tweenPosition.duration = 15.0f;
        tweenPosition.ResetToBeginning();
        tweenPosition.enabled = true;
    }


    public bool bShowListContainUid(string uid)
    {

        if (showList.Any(t => t.uid == uid))
        {
            return true;
        }

        if (curShowIndexSceneBroadNormalVo != null)
        {
            if (curShowIndexSceneBroadNormalVo.uid == uid)
                return true;
        }

        return false;
    }
}
