/*
 * Lists the player's mails in a grid padded to at least six rows, with buttons to claim or delete
 * the selected mails or to delete all of them. Both redraw paths rebuild mailList from
 * Model.mailVo.commonMailList. They also refill Proxy.mailProxy.allMailList with the real mail
 * ids, which the delete-all button sends. The selection lives in Proxy.mailProxy.mailIdList,
 * filled by the rows. MailProxy handles the responses and asks for a new mail list, which leads
 * back here.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class MailPanel : MonoBehaviour
{
    public UIScrollView mailInfoItems;
    public DataGroup mailInfoGrid;

    public MailContentPanel mailContentPanel;

    public List<MailInfoItemVo> mailList = new List<MailInfoItemVo>();

    public GameObject btnDeleteAll;
    public GameObject btnDeleteSelected;
    public GameObject btnGetSelected;

    public bool isInit;
    private void init()
    {
        if (isInit)
        {
            return;
        }

        isInit = true;

        //初始化控制台显示
        Utils.setUiItemWithSameName(this, new string[] { "mailInfoGrid" }, "mailInfoItems");

        Utils.setUiItemWithSameName(this, new string[] { "mailInfoItems",
                                                        "btnDeleteAll",
                                                        "btnDeleteSelected",
                                                        "btnGetSelected"}, string.Empty);
        Utils.addUIItemComponent(this, new string[] { "mailContentPanel" }, string.Empty);


        //初始化物品列表
        mailInfoGrid.init(mailList, typeof(MailInfoItem));

        UIEventListener.Get(btnDeleteAll).onClick = OnClickDeleteAll;
        UIEventListener.Get(btnDeleteSelected).onClick = OnClickDeleteSelected;
        UIEventListener.Get(btnGetSelected).onClick = OnClickGetSelected;
    }

    void OnClickGetSelected(GameObject go)
    {
        if(Proxy.mailProxy.mailIdList.Count == 0)
        {
            return;
        }
        // Sends the shared selection list; MailProxy clears it once the reward response arrives.
        new MailRewardRqst(Proxy.mailProxy.mailIdList).send();
    }

    void OnClickDeleteSelected(GameObject go)
    {
        if (Proxy.mailProxy.mailIdList.Count == 0)
        {
            return;
        }
        new MailDelRqst(Proxy.mailProxy.mailIdList).send();
    }

    void OnClickDeleteAll(GameObject go)
    {
        // allMailList holds the ids from the last redraw, so it is empty until the panel has been
        // drawn.
        new MailDelRqst(Proxy.mailProxy.allMailList).send();
    }


    void Awake()
    {
        init();
    }


    public void show()
    {
        init();
        gameObject.SetActive(true);
        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Does the same rebuild as redrawMailGrid but leaves the scroll position alone. It is called
    /// after a row click or a read, so the list does not jump.
    /// </summary>
    public void redrawAgain()
    {
        mailList.Clear();
        Proxy.mailProxy.allMailList.Clear();
        // Six or fewer mails are topped up with placeholder rows: 2 mails give 2 real rows and 4
        // placeholders, and 6 mails give none. Above six, every mail gets a row and no
        // placeholders are added.
        if (Model.mailVo.commonMailList.Count > 6)
        {
            //如果绑定列表的大于6个item
            for (int i = 0; i < Model.mailVo.commonMailList.Count; i++)
            {
                mailList.Add(new MailInfoItemVo(Model.mailVo.commonMailList[i].id, Model.mailVo.commonMailList[i].title, Model.mailVo.commonMailList[i].isRead));
                Proxy.mailProxy.allMailList.Add(Model.mailVo.commonMailList[i].id);
            }
        }
        else
        {
            //如果绑定列表的少于6个item，补满
            for (int i = 0; i < Model.mailVo.commonMailList.Count; i++)
            {
                mailList.Add(new MailInfoItemVo(Model.mailVo.commonMailList[i].id, Model.mailVo.commonMailList[i].title, Model.mailVo.commonMailList[i].isRead));
                Proxy.mailProxy.allMailList.Add(Model.mailVo.commonMailList[i].id);
            }

            // Runs 6 - Count times, which is zero when there are exactly six mails.
            for (int i = 0; i < 6 - Model.mailVo.commonMailList.Count; i++)
            {
                mailList.Add(new MailInfoItemVo(true));
            }

        }
        mailInfoGrid.flushData();
    }


    public void redraw()
    {
        redrawMailGrid();
    }

    void redrawMailGrid()
    {
        mailList.Clear();
        Proxy.mailProxy.allMailList.Clear();
        if (Model.mailVo.commonMailList.Count > 6)
        {
            //如果绑定列表的大于6个item
            for (int i = 0; i < Model.mailVo.commonMailList.Count; i++)
            {
                mailList.Add(new MailInfoItemVo(Model.mailVo.commonMailList[i].id, Model.mailVo.commonMailList[i].title, Model.mailVo.commonMailList[i].isRead));
                Proxy.mailProxy.allMailList.Add(Model.mailVo.commonMailList[i].id);
            }
        }
        else
        {
            //如果绑定列表的少于6个item，补满
            for (int i = 0; i < Model.mailVo.commonMailList.Count; i++)
            {
                mailList.Add(new MailInfoItemVo(Model.mailVo.commonMailList[i].id, Model.mailVo.commonMailList[i].title, Model.mailVo.commonMailList[i].isRead));
                Proxy.mailProxy.allMailList.Add(Model.mailVo.commonMailList[i].id);
            }

            for (int i = 0; i < 6 - Model.mailVo.commonMailList.Count; i++)
            {
                mailList.Add(new MailInfoItemVo(true));
            }

        }
        mailInfoGrid.flushData();
        // Unlike redrawAgain, a full redraw also resets the scroll position.
        mailInfoItems.ResetPosition();
    }
}
