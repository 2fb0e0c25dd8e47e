using UnityEngine;
using SGF;
using protocol;

/// <summary>
/// Test renderer that hides itself for data that is not a WrapContentTestItemVo, and otherwise
/// renames its GameObject to the VO's label, such as "3".
/// </summary>
public class WrapContentTestItem : BaseItemRender
{
	public WrapContentTestItem()
	{
	}

	bool isInit;
	void init()
	{
		if(isInit)
			return;
		isInit = true;

	}

	void Awake()
	{
		init();
	}

	public override void updateData(object data)
	{
		base.updateData(data);
		init();
		WrapContentTestItemVo itemVo = data as WrapContentTestItemVo;
		
		if(itemVo == null)
		{
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);

		name = itemVo.labName;
	}
}
