/*
 * Creates this hero's skill buff, cycling attackTimes through 1, 2, 3. For the local player it
 * dispatches an icon change showing the next step.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

class JiangWeiSkillFactory {
	
	// 创建姜维技能BUFF
	public static BuffBase createBuff15(HeroBase hc_, BuffBaseVo buffData) 
	{
		hc_.attackTimes++;
		if (hc_.attackTimes == 4)
		{
			hc_.attackTimes = 1;
		}

		BuffBase buff = new BuffBase(buffData);
		buff.Time = -1;
		buff.DelayTime = 0.3f;
		
		if(hc_.Uid == AppDelegate.UID) {
			// Next step for the icon: attackTimes 1→2, 2→3, and 3 gives 4, which is shown as 1.
			int index = hc_.attackTimes+1;
			Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.IconChange, index >= 4 ? 1 : index));
		}
		
		// 开始时调用此函数
		buff.startFunc = delegate {
			if(hc_.Alive){
				HeroController heroCtrl = hc_ as HeroController;
				if(heroCtrl) heroCtrl.createJiangWeiSkillArrow();
			}
			return true;
		};
		return buff;
	}
}
