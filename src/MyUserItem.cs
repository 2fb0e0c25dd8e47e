/*
 * Item for the local user: on top of UserItem's update, it hides itself unless the data is a
 * MyUserItemVo.
 */
using UnityEngine;

public class MyUserItem : UserItem 
{
	public MyUserItem():base() 
	{
		
	}

	public override void updateData(object data) 
	{
		base.updateData (data);
		
		init();
		
		MyUserItemVo myUserItemVo = data as MyUserItemVo;
		if(myUserItemVo == null)
		{
			this.gameObject.SetActive(false);
			return;
		}
		this.gameObject.SetActive(true);
	}

}
