/*
 * Fixed table of fourteen mystery-shop slots, each with an index, a discount value and a screen
 * position. Slots are looked up by index or drawn at random by discount.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShopVo
{
    private Dictionary<int, ShopMysteryVo> index2ShopMesteryVo;
    public ShopVo ()
	{
		//位置坐标可根据需要更改
		List<ShopMysteryVo> list_mestery = new List<ShopMysteryVo> () {
			new ShopMysteryVo(0,9,new Vector3(-306,168)),new ShopMysteryVo(1,8,new Vector3(-153,168)),
			new ShopMysteryVo(2,7,new Vector3(0,168)),new ShopMysteryVo(3,6,new Vector3(153,168)),
			new ShopMysteryVo(4,5,new Vector3(306,168)),new ShopMysteryVo(5,3,new Vector3(306,56)),
			new ShopMysteryVo(6,1,new Vector3(306,-56)),new ShopMysteryVo(7,9,new Vector3(306,-168)),
			new ShopMysteryVo(8,8,new Vector3(153,-168)),new ShopMysteryVo(9,7,new Vector3(0,-168)),
			new ShopMysteryVo(10,6,new Vector3(-153,-168)),new ShopMysteryVo(11,5,new Vector3(-306,-168)),
			new ShopMysteryVo(12,2,new Vector3(-306,-56)),new ShopMysteryVo(13,4,new Vector3(-306,56))
		};
        // Indexes must be unique, or Dictionary.Add throws an ArgumentException.
        this.index2ShopMesteryVo = new Dictionary<int, ShopMysteryVo>();
        for (int i = 0; i < list_mestery.Count; i++)
        {
            ShopMysteryVo shopMysteryVo = list_mestery[i];
            this.index2ShopMesteryVo.Add(shopMysteryVo.index, shopMysteryVo);
        }
        
    }

    public ShopMysteryVo getShopMesteryVo(int index){
        if (this.index2ShopMesteryVo.ContainsKey(index)){
            return this.index2ShopMesteryVo[index];
        }
        // An unknown index returns null.
        return null;
    }
    public List<int> getShopMysteryVos(){
        // Returns a new list of the slot indexes.
        return new List<int>(this.index2ShopMesteryVo.Keys);
    }
    public int getDiscountIndex(int discount){
        List<ShopMysteryVo> list = new List<ShopMysteryVo>();
        foreach (ShopMysteryVo shopMysteryVo in this.index2ShopMesteryVo.Values)
        {
            if(shopMysteryVo.discount==discount){
                list.Add(shopMysteryVo);
            }
        }
        // Random.Range with int arguments excludes the upper bound, so each matching slot is
        // equally likely; for discount 9 the list holds slots 0 and 7. A discount with no slot
        // leaves the list empty, and list[0] then throws an ArgumentOutOfRangeException.
        int index = UnityEngine.Random.Range(0,list.Count);
        return list[index].index;
    }
	
}
