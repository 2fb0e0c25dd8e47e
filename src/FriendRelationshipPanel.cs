using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The relationship part of a friend row on the relationship tab. relationship is what the player
/// chose and relationshipRequest what the friend chose (1 to 4, 0 none): with neither, the kinds
/// the intimacy allows can be asked for; with only the friend's, it can be agreed or refused; with
/// only the player's, it waits and can be withdrawn; with both, it holds and can be ended. Each
/// reply comes back to the row (BattlePrepareFriendItem), which shows the row again.
/// </summary>
public class FriendRelationshipPanel : MonoBehaviour
{
    public BaseRelationshipItem relationshipItem;
    public DataGroup applyGrid;
    public UILabel labState;
    public GameObject btnAgree;
    public GameObject btnRefuse;
    public GameObject btnCancel;
    public GameObject btnDelete;

    public List<BaseRelationshipItemVo> applyList = new List<BaseRelationshipItemVo>();

    private FriendInfoVo friendInfoVo;
    private bool isInit;

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.addUIItemComponent(this, new string[] { "relationshipItem" });
        Utils.setUiItemWithSameName(this, new string[] { "applyGrid", "labState", "btnAgree", "btnRefuse", "btnCancel", "btnDelete" });
        applyGrid.init(applyList, typeof(BaseRelationshipItem));
        UIEventListener.Get(btnAgree).onClick = delegate (GameObject go)
        {
            new FriendReplyRelationRqst(friendInfoVo.uid, true).send();
        };
        UIEventListener.Get(btnRefuse).onClick = delegate (GameObject go)
        {
            new FriendReplyRelationRqst(friendInfoVo.uid, false).send();
        };
        UIEventListener.Get(btnCancel).onClick = delegate (GameObject go)
        {
            new FriendConfirmRefuseRelationshipRqst(friendInfoVo.uid).send();
        };
        UIEventListener.Get(btnDelete).onClick = delegate (GameObject go)
        {
            Proxy.errorcodeTipProxy.show(string.Format("确定解除与{0}的关系?", friendInfoVo.name), delegate
            {
                new FriendDeleteRelationRqst(friendInfoVo.uid).send();
            }, delegate
            {
            });
        };
    }

    private void Awake()
    {
        init();
    }

    public void show(FriendInfoVo friendInfoVo)
    {
        init();
        gameObject.SetActive(true);
        this.friendInfoVo = friendInfoVo;
        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    private void redraw()
    {
        int own = friendInfoVo.relationship;
        int other = friendInfoVo.relationshipRequest;
        int shown = own > 0 ? own : other;
        relationshipItem.updateData(shown > 0 ? new BaseRelationshipItemVo(shown) : null);
        btnAgree.SetActive(own == 0 && other > 0);
        btnRefuse.SetActive(own == 0 && other > 0);
        btnCancel.SetActive(own > 0 && other == 0);
        btnDelete.SetActive(own > 0 && other > 0);
        if (own > 0 && other > 0)
        {
            labState.text = string.Empty;
        }
        else if (own > 0)
        {
            labState.text = "等待对方同意";
        }
        else if (other > 0)
        {
            labState.text = string.Format("{0}想与你结为{1}", friendInfoVo.name, Model.friendVo.getRealtionshipName(other));
        }
        else
        {
            labState.text = "选择关系";
        }
        redrawApply(own == 0 && other == 0);
    }

    /// <summary>
    /// The kinds whose row in the relationship table asks no more intimacy than the friend has.
    /// </summary>
    private void redrawApply(bool canApply)
    {
        applyList.Clear();
        if (canApply)
        {
            foreach (RelationshipBaseVo vo in BaseData.RelationshipBaseMap.Values)
            {
                if (vo.IntiNum <= friendInfoVo.intimacy && !applyList.Exists((BaseRelationshipItemVo x) => x.index == vo.ReaType))
                {
                    applyList.Add(new BaseRelationshipItemVo(vo.ReaType));
                }
            }
        }
        applyGrid.flushData();
        foreach (BaseItemRender item in applyGrid.views)
        {
            UIEventListener.Get(item.gameObject).onClick = onClickApply;
        }
    }

    private void onClickApply(GameObject go)
    {
        BaseRelationshipItemVo vo = go.GetComponent<BaseItemRender>().data as BaseRelationshipItemVo;
        if (vo != null)
        {
            new FriendApplyRelationRqst(friendInfoVo.uid, vo.index).send();
        }
    }
}
