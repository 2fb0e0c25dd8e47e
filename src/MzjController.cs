/*
 * Shows a hero's out-of-ammo marker. Each frame it polls the hero's bullet count and switches the
 * animator state to 1 when the magazine is empty and back to 0 once it is refilled. While the
 * magazine is empty it feeds reload progress to the bar shader.
 */
using UnityEngine;

public class MzjController : MonoBehaviour {
	public int state; // 0 工作  1 缺乏
	public Animator ator;
	public HeroController hcCtrl;
	public SpriteRenderer sprBar;
	void Start () {
		ator = transform.GetComponentInChildren<Animator>();
		state = ator.GetInteger("state");
		sprBar = transform.Find("mzj_lack_panel").GetComponent<SpriteRenderer>();
		Utils.resetShaders(sprBar.transform);
	}
	
	// Update is called once per frame
	void Update () {
		// Nothing happens until setHeroCtrl supplies a hero.
		if (null != hcCtrl) {
			if (state == 0) {
				if ((int)hcCtrl.attrManager.BulletBox <= 0) {
					changeState(1);
				}
			}
			else if (state == 1) {
				// Progress is elapsed reload time over the full reload time, so 1 s of 2 gives
				// 0.5.
				sprBar.material.SetFloat("_Progress", (float)hcCtrl.gunCtrl.ReloadBulletTime / (float)hcCtrl.attrManager.KreloadTime);
				if ((int)hcCtrl.attrManager.BulletBox > 0) {
					changeState(0);
				}
			}
		}
	}
	
	public void changeState(int state_) {
		state = state_;
		ator.SetInteger("state", state);
	}
	public void setHeroCtrl(HeroController ctrl) {
		hcCtrl = ctrl;
	}
}
