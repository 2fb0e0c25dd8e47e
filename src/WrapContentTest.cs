using UnityEngine;
using SGF;
using System.Collections.Generic;

/// <summary>
/// Tests a DataGroup bound to a list. Each button rebuilds the list with 12 or 8 entries labeled by
/// their index, then flushes the group and resets the scroll view.
/// </summary>
public class WrapContentTest : MonoBehaviour
{
	public WrapContentTest()
	{
	}
	List<WrapContentTestItemVo> list = new List<WrapContentTestItemVo>();
	DataGroup dataGroup;
	int count = 10;
	ScrollViewReset scrollView;
	
	private void Awake()
	{
		dataGroup =  transform.GetChild(0).GetComponent<DataGroup>();
		dataGroup.init(list,typeof(WrapContentTestItem));
		scrollView = GetComponent<ScrollViewReset>();
	}
	void OnGUI()
	{
		if(GUI.Button(new Rect(100,100,100,50),"test"))
		{
			count = 12;
			redrawGrid();
		}
		
		if(GUI.Button(new Rect(200,100,100,50),"test1"))
		{
			count = 8;
			redrawGrid();
		}
	}
	 
	void redrawGrid()
	{
		list.Clear();
		for(int i= 0;i< count ;i++)
		{
			list.Add(new WrapContentTestItemVo(i.ToString()));
		}
		dataGroup.flushData();
		scrollView.reset();
	}
}
