/*
 * Copies a skill's name and description from BaseData.SkillBaseMap and keeps the arrow's position
 * and rotation for SkillDetailItem.
 */
using UnityEngine;

public class SkillDetailItemVo
{
	public string labDescribe;
	public string labName;
	public Vector3 jiantouPosition;
	public Vector3 jiantouRotation;
	public SkillDetailItemVo (int skillID, Vector3 jiantouPosition, Vector3 jiantouRotation)
	{
		SkillBaseVo vo = BaseData.SkillBaseMap [skillID];
		this.labName = vo.Name;
		this.labDescribe = vo.Describe;

		this.jiantouPosition = jiantouPosition;
		this.jiantouRotation = jiantouRotation;
	}
}
