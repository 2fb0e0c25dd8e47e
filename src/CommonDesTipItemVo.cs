/*
 * Holds one line of tip text for a CommonDesTipItem cell.
 */
using UnityEngine;

public class CommonDesTipItemVo {

	public string tip;

	public CommonDesTipItemVo(string myTip){
		tip = myTip;

	}
}
