/*
 * Groups several ShopHeroItem cards into one grid row. ShopHeroItemListVo carries the row's VOs,
 * and updateData gives the i-th VO to the i-th child card. Child cards are collected once, in
 * hierarchy order, and a ShopHeroItem is added to any child that lacks one.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShopHeroItemListVo
{
    public List<ShopHeroItemVo> shopHeroItemVoArr = null;

    public ShopHeroItemListVo(List<ShopHeroItemVo> tmpShopHeroItemVoArr)
    {
        shopHeroItemVoArr = tmpShopHeroItemVoArr;
    }
}

public class ShopHeroItemList : BaseItemRender
{
    private bool bInit = false;

    private List<ShopHeroItem> _shopHeroItemArr = new List<ShopHeroItem>();

    private void init()
    {
        if (bInit == true)
        {
            return;
        }

        bInit = true;
        
        for (int i = 0; i < transform.childCount; i++)
        {
            var gameObject = transform.GetChild(i).gameObject;
            _shopHeroItemArr.Add(gameObject.GetComponent<ShopHeroItem>() != null ? gameObject.GetComponent<ShopHeroItem>() : gameObject.AddComponent<ShopHeroItem>());
        }
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();

        var vo = data as ShopHeroItemListVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        
        for (int i = 0; i < _shopHeroItemArr.Count; i++)
        {
            // Children past the end of the VO list get null and hide themselves. For example, five
            // children and three VOs leave children 3 and 4 hidden.
            _shopHeroItemArr[i].updateData(vo.shopHeroItemVoArr.Count > i ? vo.shopHeroItemVoArr[i] : null);
        }
    }
}
