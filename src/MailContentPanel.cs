/*
 * Shows the mail whose id is Proxy.mailProxy.mailID, with its title, sender, body and a grid of
 * attachment items. Each redraw looks the mail up again in Model.mailVo.commonMailList. The claim
 * button sends a reward request for that one mail. The panel hides itself on Awake and is opened
 * by the mail list rows.
 */
using UnityEngine;
using System.Collections.Generic;

public class MailContentPanel : MonoBehaviour
{
    public UILabel titleName;
    public UILabel sendMessageName;
    public UILabel mailContent;
    public UILabel rewardLabel;

    public UIScrollView mailRewardItems;

    public DataGroup mailContentGrid;

    public GameObject btnGetTheReward;

    public List<MailRewardItemVo> mailRewarfList = new List<MailRewardItemVo>();

    private bool isInit;


    /// <summary>
    /// Guarded by isInit, so show can call it again without binding the widgets twice.
    /// </summary>
    private void init()
    {
        if (isInit)
        {
            return;
        }

        isInit = true;

        //初始化控制台显示
        Utils.setUiItemWithSameName(this, new string[] { "mailContentGrid" }, "mailRewardItems");

        Utils.setUiItemWithSameName(this, new string[] { "titleName", "sendMessageName", "mailContent", "mailRewardItems", "btnGetTheReward", "rewardLabel" }, string.Empty);



        //初始化物品列表
        mailContentGrid.init(mailRewarfList, typeof(MailRewardItem));

        UIEventListener.Get(btnGetTheReward).onClick = OnClickGetSelected;


    }

    void OnClickGetSelected(GameObject go)
    {
        // Claims only the open mail; MailProxy handles the response.
        new MailRewardRqst(new List<int>() { Proxy.mailProxy.mailID }).send();
    }

    void Awake()
    {
        init();
        hide();
    }



    public void show()
    {
        init();
        gameObject.SetActive(true);
        redraw();
    }

    void redraw()
    {
        redrawContent();
        redrawMailRewardGrid();
    }

    void redrawContent()
    {
        titleName.text = Model.mailVo.commonMailList.Find(x => x.id == Proxy.mailProxy.mailID).title;
        sendMessageName.text = Model.mailVo.commonMailList.Find(x => x.id == Proxy.mailProxy.mailID).from;
        mailContent.text = Model.mailVo.commonMailList.Find(x => x.id == Proxy.mailProxy.mailID).content;

        if (Model.mailVo.commonMailList.Find(x => x.id == Proxy.mailProxy.mailID).Rewards.Count == 0)
        {
            rewardLabel.gameObject.SetActive(false);
            btnGetTheReward.SetActive(false);
        }
        else
        {
            rewardLabel.gameObject.SetActive(true);
            btnGetTheReward.SetActive(true);
        }
    }

    void redrawMailRewardGrid()
    {
        mailRewarfList.Clear();
        for(int i = 0; i < Model.mailVo.commonMailList.Find(x => x.id == Proxy.mailProxy.mailID).Rewards.Count; i++)
        {
            // Each reward becomes one item, with its ItemNum as the count text.
            mailRewarfList.Add(new MailRewardItemVo(Model.mailVo.commonMailList.Find(x => x.id == Proxy.mailProxy.mailID).Rewards[i], Model.mailVo.commonMailList.Find(x => x.id == Proxy.mailProxy.mailID).Rewards[i].ItemNum));
        }
        mailContentGrid.flushData();
        // Resets the reward scroll position after the items change.
        mailRewardItems.ResetPosition();
    }
    
    public void hide()
    {
        gameObject.SetActive(false);
    }

}
