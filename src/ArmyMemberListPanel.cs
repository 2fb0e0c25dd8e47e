/*
 * Declares a list of ArmyMemberVo and a DataGroup field; nothing here binds or fills them.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class ArmyMemberListPanel : MonoBehaviour
{
	public List<ArmyMemberVo> memberList = new List<ArmyMemberVo>();
	public DataGroup memberGrid;
	
}
