/*
 * Sign-in reward entry built from a day reward, with its display icon and name taken from
 * Proxy.userProxy.
 */
using UnityEngine;
using protocol;
//vo
public class SignInItemVo{
   public int id;
   public protocol.CommonItem commonItem;
   public int Num;
   public int state;
   public string icon;
   public string itemName;
   public bool exp;

   public SignInItemVo(CommonDayReward commonDayReward){
       this.id = commonDayReward.day;
       this.state = commonDayReward.state;
       this.Num = commonDayReward.item.ItemNum;
       this.commonItem = commonDayReward.item;
       // A state of 0 passes this day to Proxy.signInProxy.setDayCount.
       if (this.state == 0){
		Proxy.signInProxy.setDayCount(this.id);
       }
       this.icon = Proxy.userProxy.getItemIcon(commonDayReward.item);
       this.itemName = Proxy.userProxy.getItemName(commonDayReward.item);
	   this.exp = commonItem.ItemType == ITEM_TYPE.HERO_TEST ? true : false;
	   // exp ends up true for either hero trial item type.
	   this.exp = (this.exp || commonItem.ItemType == ITEM_TYPE.HERO_TEST_DAY) ? true : false;
   }
   /// <summary>
   /// Creates an entry that holds only a state, leaving every other field at its default.
   /// </summary>
   public SignInItemVo(int state){
       this.state = state;
   }
}
