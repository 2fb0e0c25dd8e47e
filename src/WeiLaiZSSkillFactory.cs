/*
 * Builds a buff that, when it starts, spawns an effect in front of the hero with a tall, thin
 * sensor lasting entry 104601's Time. Allies who touch the sensor get a speed-up, enemies get a
 * slow-down, and same-team bullets passing through are strengthened with values from table 47.
 */
using UnityEngine;

public class WeiLaiZSSkillFactory
{
	public static BuffBase createBuff21(HeroBase hc_, BuffBaseVo buffData)
	{
		return new BuffBase(buffData)
		{
			startFunc = delegate
			{
				string text = "effect_jsm";
				// Skins 48 and 87 use their own effect names and sit 0.5 units up instead of 1.
				// Every skin is placed 1.5 units ahead in the facing direction.
				if (hc_.SkinId == 48)
				{
					text = "effect_jsm2_2";
				}
				else if (hc_.SkinId == 87)
				{
					text = "effect_jsm_87";
				}
				GameObject obj = SingtonMgr.effectFactory.createEffect(text);
				Vector3 rPosition = hc_.getRPosition();
				rPosition.x += hc_.FaceDir * 1.5f;
				if (hc_.SkinId == 48 || hc_.SkinId == 87)
				{
					rPosition.y += 0.5f;
				}
				else
				{
					rPosition.y += 1f;
				}
				obj.transform.position = rPosition;
				obj.name = text;
				ObjectController objectController = SingtonMgr.objectFactory.createObject(obj, true);
				objectController.Time = BaseData.SubBuffBaseMap[46][104601].Time;
				PhysicsBody mBody = PhysicsWorld.Instance.createBody();
				mBody.MGameObject = obj;
				mBody.EventDispter = objectController;
				mBody.GravitySacel = 0f;
				mBody.IsStatic = false;
				mBody.Pos = new Vector2(rPosition.x, rPosition.y);
				ShapeInfo shapeInfo = new ShapeInfo();
				shapeInfo.type = ShapeType.Rect;
				shapeInfo.isTrigger = true;
				shapeInfo.width = 0.75f;
				shapeInfo.height = 4.5f;
				shapeInfo.categoryBit = Constant.SensorBit;
				shapeInfo.maskBit = Constant.HeroBit + Constant.BulletBit;
				mBody.createShape(shapeInfo);
				objectController.MBody = mBody;
				objectController.contactBeginFunc = delegate(ConcactInfo info)
				{
					// Picks the body that is not this sensor, since a contact may list either body
					// first.
					PhysicsBody body = ((info.Body1.Id == mBody.Id) ? info.Body2 : info.Body1);
					if (!(body.MGameObject == null))
					{
						if (body.MGameObject.CompareTag("Hero"))
						{
							HeroBase hitHero = body.MGameObject.GetComponent<HeroBase>();
							// Heroes on the same team get a speed-up from entry 104602, and all
							// others get a slow-down from entry 104603.
							if (hitHero.TeamId == hc_.TeamId)
							{
								hitHero.buffManager.addBuff(CommonSkillFactory.createCommonSpeedComeupBuff(new BuffParam(104602, (float)BaseData.SubBuffBaseMap[46][104602].Effect / 100f, BaseData.SubBuffBaseMap[46][104602].Time), hitHero, hc_));
							}
							else
							{
								hitHero.buffManager.addBuff(CommonSkillFactory.createCommonSpeedComedownBuff(new BuffParam(104603, (float)BaseData.SubBuffBaseMap[46][104603].Effect / 100f, BaseData.SubBuffBaseMap[46][104603].Time), hitHero, hc_));
							}
						}
						else if (body.MGameObject.CompareTag("Bullet"))
						{
							BulletController bullet = body.MGameObject.GetComponent<BulletController>();
							// Only bullets whose owner is on the hero's team are strengthened;
							// other bullets pass through unchanged.
							if (bullet.Owner.TeamId == hc_.TeamId)
							{
								bullet.strongBullet(1.5f, (float)BaseData.SubBuffBaseMap[47][104701].Effect / 100f);
							}
						}
					}
				};
				return true;
			}
		};
	}
}
