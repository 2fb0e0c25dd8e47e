/*
 * Builds the chat panel's emoji list: one entry per row of the emoticon base table, each showing a
 * grid of emoji cells plus either an opened label or the unlock requirements.
 * IndexSceneEmojiChatPanel.show creates one IndexSceneEmojiInfoItemVo per table row and flushes
 * its DataGroup, which hands each entry to an IndexSceneEmojiInfoItem through updateData. Each
 * item binds its child widgets on its first updateData. It then clears and refills the list its
 * inner grid was initialised with, and flushes that grid, so the cells follow the current emoticon
 * id.
 */
using protocol;
using UnityEngine;
using System.Collections.Generic;

public class IndexSceneEmojiInfoItem : BaseItemRender
{
    public BaseCostItem buyCostItem;

    public UILabel Txt_vipOpen;
    public UILabel Txt_hadOpen;

    public UITable TB_BuyNotic;

    #region 表情图标Grid
    public DataGroup perEmojiGrid;
    /// <summary>
    /// Passed to perEmojiGrid.init once; updateData clears and refills this same list object before
    /// flushData rather than assigning a new one.
    /// </summary>
    public List<IndexSceneperEmojiItemVo> perEmojiArr = new List<IndexSceneperEmojiItemVo>();
    #endregion

    private IndexSceneEmojiInfoItemVo indexSceneEmojiInfoItemVo = null;

    /// <summary>
    /// Guards init so the widget lookups and grid setup run at most once, even though updateData
    /// calls init on every refresh.
    /// </summary>
    private bool isInit = false;

    /// <summary>
    /// Looks up the cost item and the two labels under Sprite/TB_BuyNotic, the table under Sprite
    /// and the grid at the root, then binds the grid to perEmojiArr with IndexSceneperEmojiItem as
    /// the cell renderer.
    /// </summary>
    private void init()
    {
        if(isInit)
        {
            return;
        }
        isInit = true;

        Utils.addUIItemComponent(this, new string[]
        {
            "buyCostItem"
        }, "Sprite/TB_BuyNotic");

        Utils.setUiItemWithSameName(this, new string[] {
            "Txt_vipOpen","Txt_hadOpen"
        }, "Sprite/TB_BuyNotic");

        Utils.setUiItemWithSameName(this, new string[]
        {
            "TB_BuyNotic"
        }, "Sprite");

        Utils.setUiItemWithSameName(this, new string[]
        {
            "perEmojiGrid"
        }, string.Empty);

        perEmojiGrid.init(perEmojiArr, typeof(IndexSceneperEmojiItem));
    }

    public override void updateData(object data)
    {
        base.updateData(data);

        init();

        // Data that is null or not an IndexSceneEmojiInfoItemVo hides the item and skips all
        // layout and text work.
        indexSceneEmojiInfoItemVo = data as IndexSceneEmojiInfoItemVo;

        if (indexSceneEmojiInfoItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);

        perEmojiArr.Clear();
        int limitCount = 0;

        // Cell count and layout depend on the emoticon id: ids 1 and 2 get 8 cells with their own
        // padding and position, id 3 gets 16 cells with the prefab layout, and any other id leaves
        // limitCount at 0, so the grid is flushed empty.
        switch(indexSceneEmojiInfoItemVo.emoticonVo.Id)
        {
            case 1:
                {
                    limitCount = 8;
                    perEmojiGrid.gameObject.GetComponent<UITable>().padding = new Vector2(15, 3.5f);
                    // Keeps the current y and moves the grid to x = -5, z = 0.
                    perEmojiGrid.gameObject.transform.localPosition = new Vector3(-5,perEmojiGrid.gameObject.transform.localPosition.y,0);
                    break;
                }
            case 2:
                {
                    limitCount = 8;
                    perEmojiGrid.gameObject.GetComponent<UITable>().padding = new Vector2(0, -2);
                    // Keeps the current x and zeroes y and z.
                    perEmojiGrid.gameObject.transform.localPosition = new Vector3(perEmojiGrid.gameObject.transform.localPosition.x, 0, 0);
                    break;
                }
            case 3:
                {
                    limitCount = 16;
                    break;
                }
        }

        // Each cell gets the emoticon id and its index; for example, id 3 yields cells (3,0)
        // through (3,15).
        for(int i = 0; i < limitCount; i++)
        {
            IndexSceneperEmojiItemVo tempVo = new IndexSceneperEmojiItemVo(indexSceneEmojiInfoItemVo.emoticonVo.Id, i);
            perEmojiArr.Add(tempVo);
        }

        perEmojiGrid.flushData();

        // Starts from the locked layout (no price, unlock label visible); the branches below only
        // override parts of it.
        buyCostItem.gameObject.SetActive(false);
        Txt_hadOpen.gameObject.SetActive(false);
        Txt_vipOpen.gameObject.SetActive(true);

        //如果是已经开启的显示文本“已开启”
        if (Proxy.chatProxy.isEmojiHadOpen(indexSceneEmojiInfoItemVo.emoticonVo.Id))
        {
            Txt_hadOpen.gameObject.SetActive(true);
            Txt_vipOpen.gameObject.SetActive(false);

            // Only the gift type gets a fixed text here; other opened emoticons keep the text
            // Txt_hadOpen already had.
            if(indexSceneEmojiInfoItemVo.emoticonVo.Id == (int)EMOTICON_UNLOCK_ID.EMOTICON_GIFT_TYPE)
            {
                Txt_hadOpen.text = "免费表情";
            }
        }
        else //显示解锁
        {
            // Tracks whether the VIP requirement was written; if the first unlock type is not VIP,
            // the label falls back to the plain unlock text below.
            bool hasWrote = false;

            if(BaseData.EmoticonManagementBaseMap[indexSceneEmojiInfoItemVo.emoticonVo.Id].UnlockType1 == (int)BASE_VALUE_TYPE.VIP)
            {
                // UnlockCount1 is the VIP level shown in the label when UnlockType1 is VIP.
                Txt_vipOpen.text = string.Format("或VIP{0}解锁", BaseData.EmoticonManagementBaseMap[indexSceneEmojiInfoItemVo.emoticonVo.Id].UnlockCount1);
                hasWrote = true;
            }

            if(BaseData.EmoticonManagementBaseMap[indexSceneEmojiInfoItemVo.emoticonVo.Id].UnlockType2 != 0)
            {
                // Any nonzero second unlock type shows a price: the gold unlock type maps to GOLD,
                // every other nonzero value to DIAM, and UnlockCount2 is the amount.
                buyCostItem.updateData(new BaseCostItemVo((ITEM_TYPE)(BaseData.EmoticonManagementBaseMap[indexSceneEmojiInfoItemVo.emoticonVo.Id].UnlockType2==(int)EMOTICON_UNLOCK_TYPE.EMOTICON_UNLOCK_GOLD?(int)ITEM_TYPE.GOLD:(int)ITEM_TYPE.DIAM), BaseData.EmoticonManagementBaseMap[indexSceneEmojiInfoItemVo.emoticonVo.Id].UnlockCount2));
                buyCostItem.gameObject.SetActive(true);
            }

            if(!hasWrote)
            {
                Txt_vipOpen.text = "解锁";
            }
        }

        // Re-lays out the notice table after children were shown or hidden, so positions match the
        // now-active children.
        TB_BuyNotic.Reposition();
    }

}



/// <summary>
/// Hosts the emoji list's scroll view and grid and owns the buy-emoji sub-panel, which starts
/// hidden.
/// </summary>
public class IndexSceneEmojiChatPanel : MonoBehaviour
{
    #region 表情Grid
    public UIScrollView ScrollV_emoji;
    public DataGroup emojiGrid;
    public List<IndexSceneEmojiInfoItemVo> emojiArr = new List<IndexSceneEmojiInfoItemVo>();
    #endregion

    public IndexSceneBuyEmojiPanel indexSceneBuyEmojiPanel;

    private bool isInit = false;

    /// <summary>
    /// The grid lookup path is ScrollV_emoji, so renaming the scroll view breaks the grid binding;
    /// the grid is bound to emojiArr with IndexSceneEmojiInfoItem as the renderer.
    /// </summary>
    private void init()
    {
        if(isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[]
        {
            "ScrollV_emoji"
        });

        Utils.setUiItemWithSameName(this, new string[]
        {
            "emojiGrid"
        }, "ScrollV_emoji");

        Utils.addUIItemComponent(this, new string[]
        {
            "indexSceneBuyEmojiPanel"
        });

        emojiGrid.init(emojiArr, typeof(IndexSceneEmojiInfoItem));

        indexSceneBuyEmojiPanel.hide();
    }

    /// <summary>
    /// Rebuilds emojiArr from the emoticon table on every call, in the map's enumeration order,
    /// before refreshing.
    /// </summary>
    public void show()
    {
        init();

        gameObject.SetActive(true);

        emojiArr.Clear();

        foreach (KeyValuePair<int, EmoticonManagementBaseVo> vo in BaseData.EmoticonManagementBaseMap)
        {
            emojiArr.Add(new IndexSceneEmojiInfoItemVo(vo.Value));
        }

        flashEmojiGrid();
    }

    /// <summary>
    /// Flushes the grid and then resets the scroll view, so the view returns to its start after the
    /// contents change; it can be called without rebuilding the list.
    /// </summary>
    public void flashEmojiGrid()
    {
        emojiGrid.flushData();
        ScrollV_emoji.ResetPosition();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

}
