/*
 * Builds the data for a grade header: grade 1 gives the sprite name bg1 and the name from
 * PassportProxy.getGradeName.
 */
using System;
using UnityEngine;

public class PassportRewardTypeItemVo
{
	public string labName;
	public string bg;

	public PassportRewardTypeItemVo(int grade)
	{
		bg = String.Format("bg{0}", grade);
		labName = Proxy.passportProxy.getGradeName(grade);
	}
}
