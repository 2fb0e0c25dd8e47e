/*
 * Displays Spine hero models inside a UI object and caches one instantiated model per spine name,
 * so switching between heroes doesn't reload them. show records the current vo. For a vo with a
 * spine name, it either starts showSpine to load and instantiate the model or, if the model is
 * cached, runs the callback and refreshes at once. Both paths end in showHeroModelItem, which
 * hides each cached model except the current one and plays its entrance; vos with
 * bShowEnterAnimator off are left untouched. Clicks and the getHit, getDead, getGeneralidle and
 * getRun calls drive the current model's tracks, and hide destroys every cached model.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine.Unity;

public class HeroModelItem : MonoBehaviour
{
	private HeroModelItemVo currentHeroModelItemVo;
	private bool isInit;
	private EventDelegate.Callback callback;
	/// <summary>
	/// Keyed by spineName and shared by load, display and hide; the only place instantiated models
	/// are tracked.
	/// </summary>
	private Dictionary<string,HeroModelItemVo> spineName2HeroModelItemVo = new Dictionary<string,HeroModelItemVo>();
    /// <summary>
    /// Clicks pick one of these at random.
    /// </summary>
    private List<string> attackList = new List<string>() { "attack", "attack2" };

	
	public HeroModelItem()
	{
	}
		
	
	private void init()
	{
		if (isInit)
		{
			return;
		}
		isInit = true;
		UIEventListener.Get(gameObject).onClick = onClickItem;
	}

    private void onClickItem(GameObject go)
    {
        if (currentHeroModelItemVo != null && currentHeroModelItemVo.goModel!=null)
        {
            // Random.Range with int bounds excludes the upper one, so the index is 0 or 1.
            int randomIndex = UnityEngine.Random.Range(0, attackList.Count);
            SkeletonAnimation skeletonAnimation = currentHeroModelItemVo.goModel.GetComponent<SkeletonAnimation>();
            // One attack plays on track 0 with idle looping after it, replacing whatever was
            // queued.
            skeletonAnimation.state.ClearTracks();
            skeletonAnimation.state.SetAnimation(0, attackList[randomIndex], false);
            skeletonAnimation.state.AddAnimation(0, "generalidle", true, 0);
        }
    }

	public void show(HeroModelItemVo heroModelItemVo,EventDelegate.Callback callback = null)
	{
		init();
		this.gameObject.SetActive(true);
		this.callback = callback;

		currentHeroModelItemVo = heroModelItemVo;

		// A null vo or an empty spine name returns before any refresh, so the cached models keep
		// their visibility while currentHeroModelItemVo now holds that vo.
		if (heroModelItemVo == null || string.IsNullOrEmpty(heroModelItemVo.spineName))
		{
			return;
		}
		if(!spineName2HeroModelItemVo.ContainsKey(heroModelItemVo.spineName))
		{
			StartCoroutine(showSpine(heroModelItemVo));
		}else{
            // A cached model skips loading, so the callback runs synchronously here instead of
            // after a load.
            if (callback != null)
            {
                callback();
            }
			showHeroModelItem();
		}
	}

    public IEnumerator showSpine(HeroModelItemVo heroModelItemVo)
	{
        // Captured before yielding so that a later show replacing this.callback doesn't change
        // which callback this load fires.
        EventDelegate.Callback loadCallback = this.callback;
        // Hero ids above 1000 load spine 2004 unless bNotHero is set: id 1500 loads 2004, id 1500
        // with bNotHero loads 1500, and id 73 loads 73.
        int spineIndex = heroModelItemVo.id > 1000 ? 2004 : heroModelItemVo.id;
        if (heroModelItemVo.bNotHero)
        {
            spineIndex = heroModelItemVo.id;
        }
        yield return View.ui.loadSpine(spineIndex, false);

        // Another load for the same spine name may have finished during the yield; its model is
        // destroyed and this vo replaces it in the cache.
        if(spineName2HeroModelItemVo.ContainsKey(heroModelItemVo.spineName))
		{//已经存在 那么替换原有的
			HeroModelItemVo tempHeroModelItemVo = spineName2HeroModelItemVo[heroModelItemVo.spineName];
            if (tempHeroModelItemVo.goModel != null)
			{
				GameObject.Destroy(tempHeroModelItemVo.goModel);
			}
            // Unity applies Destroy at the end of the frame, so waiting lets the old object go
            // before the new one is made.
            yield return new WaitForEndOfFrame();
			spineName2HeroModelItemVo[heroModelItemVo.spineName] = heroModelItemVo;
		}else{
			spineName2HeroModelItemVo.Add(heroModelItemVo.spineName,heroModelItemVo);
		}
		
        // Instantiation is skipped if this vo already has a model or the item was deactivated
        // while loading; the vo is still cached and the callback still runs.
        if (heroModelItemVo.goModel == null && gameObject.activeInHierarchy)
		{
            var goPrefab = View.ui.getSpineAsset(heroModelItemVo.spineName, spineIndex);
            if (goPrefab)
            {
                GameObject goModel = GameObject.Instantiate(goPrefab);
                LoadUtils.setChildrenLayer(goModel.transform, LayerMask.NameToLayer("ui"));
                goModel.transform.SetParent(transform);
                goModel.transform.localPosition = Vector3.zero;
                goModel.transform.localEulerAngles = Vector3.zero;

                // Ids 6001 and 6002 use scale 300 and all others 200; setHeroModelItem repeats
                // this rule after its entrance delay, so both places must change together.
                if (heroModelItemVo.id == 6001 || heroModelItemVo.id == 6002)
                {
                    goModel.transform.localScale = new Vector3(300f, 300f, 0);
                }
                else
                {
                    goModel.transform.localScale = new Vector3(200f, 200f, 0);
                }

                Renderer render = goModel.GetComponent<Renderer>();
                // The model sorts on the Default layer at the vo's sortingOrder, which is 15
                // unless given.
                render.sortingLayerID = SortingLayer.NameToID("Default");
                render.sortingOrder = heroModelItemVo.sortingOrder;

                // 添加“淘气”英雄+神独属特效
                if (heroModelItemVo.goModelEffect == null && gameObject.activeInHierarchy
                    && heroModelItemVo.id.Equals(73))
                {
                    // Only hero 73 gets this extra effect; it is parented to the model, so
                    // destroying the model removes it too.
                    GameObject effect = GameObject.Instantiate(View.ui.getUIresAsset("effect_wk_yun_74", 9));
                    effect.transform.SetParent(goModel.transform);
                    effect.transform.localPosition = new Vector3(-0.18f, 0f, 0f);
                    effect.transform.localEulerAngles = Vector3.zero;
                    effect.transform.localScale = new Vector3(1.5f, 1.5f, 1f);

                    heroModelItemVo.goModelEffect = effect;
                }

                heroModelItemVo.goModel = goModel;
            }
		}	
		if(loadCallback != null)
			loadCallback();

		showHeroModelItem();
	}

    /// <summary>
    /// Shows the vo's effect only while the current hero id is 73; a vo without an effect is left
    /// alone.
    /// </summary>
    private void setHeroModelEffect(HeroModelItemVo heroItemVo)
    {
        GameObject goEffect = heroItemVo.goModelEffect;
        if (goEffect == null)
        {
            return;
        }

        if (currentHeroModelItemVo != null && currentHeroModelItemVo.id.Equals(73))
        {
            goEffect.SetActive(true);
        }
        else
        {
            goEffect.SetActive(false);
        }
    }

	public void hide()
	{
		// The cache is emptied after the models are destroyed, so the next show reloads every
		// model through showSpine.
		Dictionary<string,HeroModelItemVo>.Enumerator enumerator = spineName2HeroModelItemVo.GetEnumerator();
		while(enumerator.MoveNext())
		{
			HeroModelItemVo heroModelItemVo =enumerator.Current.Value;
            if (heroModelItemVo.goModel != null)
			{
				GameObject.Destroy(heroModelItemVo.goModel);
			}
		}
		spineName2HeroModelItemVo.Clear();
		this.gameObject.SetActive(false);
	}
	
	private void showHeroModelItem()
	{
		Dictionary<string,HeroModelItemVo>.Enumerator enumerator = spineName2HeroModelItemVo.GetEnumerator();
		while(enumerator.MoveNext())
		{
			HeroModelItemVo heroModelItemVo =enumerator.Current.Value;
			setHeroModelItem(heroModelItemVo);
		}
	}
	
	private void setHeroModelItem(HeroModelItemVo heroModelItemVo)
	{
        if (heroModelItemVo == null)
        {
            return;
        }
        // Vos with bShowEnterAnimator off return here and keep their current active state.
        if (!heroModelItemVo.bShowEnterAnimator)
        {
            return;
        }
		GameObject goModel = heroModelItemVo.goModel;
		if(goModel == null)
			return;
        // With no current hero, every cached model is hidden.
        if (currentHeroModelItemVo != null && heroModelItemVo.spineName.Equals(currentHeroModelItemVo.spineName))
		{
            // The current vo may be a different instance from the cached one with the same spine
            // name, so it takes the cached model; getHit and the other action calls read it from
            // there.
            currentHeroModelItemVo.goModel = goModel;
			goModel.SetActive(false);
            
			var skeletonAnimation = goModel.GetComponent<SkeletonAnimation>();
			skeletonAnimation.state.ClearTracks();

			// Models without show1 appear at once, with idle on track 0 and special looping on
			// track 10.
			Spine.Animation hasShow1Anim = skeletonAnimation.state.Data.SkeletonData.FindAnimation("show1");
            if (hasShow1Anim == null)
			{
                goModel.SetActive(true);
                //没有show1动画，播放其他动画
                skeletonAnimation.state.AddAnimation(0, "generalidle", true, 0);
                skeletonAnimation.state.SetAnimation(10, "special", true);
			}else
			{//还原
				// Cancels every coroutine this component is running, including delayed scale or
				// special calls left from an earlier entrance.
				StopAllCoroutines();
				goModel.SetActive(true);
                // Scale 0 hides the model for the first 0.2 seconds of show1, after which the
                // id-based scale is restored.
                goModel.transform.localScale = new Vector3(0, 0, 0);
                StartCoroutine(Utils.callFuncAfterDelayTime(0.2f, () =>
                {
                    if (heroModelItemVo.id == 6001 || heroModelItemVo.id == 6002)
                    {
                        goModel.transform.localScale = new Vector3(300f, 300f, 0);
                    }
                    else
                    {
                        goModel.transform.localScale = new Vector3(200f, 200f, 0);
                    }
                }));
                
                skeletonAnimation.state.SetAnimation(0, "show1", false);
                skeletonAnimation.state.AddAnimation(0, "generalidle", true, 0);

                // Hero 225 starts special 2 seconds later; every other hero starts it together
                // with show1.
                if (heroModelItemVo.id == 225)
                {
                    StartCoroutine(Utils.callFuncAfterDelayTime(2, () =>
                    {
                        skeletonAnimation.state.SetAnimation(10, "special", true);
                    }));
                }
                else
                {
                    skeletonAnimation.state.SetAnimation(10, "special", true);
                }
			}
		}else{
			goModel.SetActive(false);
		}
	}

    /// <summary>
    /// Each action method does nothing without a current vo and model, then reactivates the model,
    /// clears all tracks and queues on track 0; here one hit plays, then idle loops.
    /// </summary>
    public void getHit()
    {
        if (currentHeroModelItemVo == null)
        {
            return;
        }
        GameObject goModel = currentHeroModelItemVo.goModel;
        if (goModel == null)
            return;
        goModel.SetActive(true);
        SkeletonAnimation skeletonAnimation = goModel.GetComponent<SkeletonAnimation>();
        skeletonAnimation.state.ClearTracks();
        skeletonAnimation.state.AddAnimation(0, "gethit", false,0);
        skeletonAnimation.state.AddAnimation(0, "generalidle", true,0);
    }

    public void getDead()
    {
        if (currentHeroModelItemVo == null)
        {
            return;
        }
        GameObject goModel = currentHeroModelItemVo.goModel;
        if (goModel == null)
            return;
        goModel.SetActive(true);
        SkeletonAnimation skeletonAnimation = goModel.GetComponent<SkeletonAnimation>();
        skeletonAnimation.state.ClearTracks();
        // Idle plays once before death, and nothing loops after death.
        skeletonAnimation.state.AddAnimation(0, "generalidle", false,0);
        skeletonAnimation.state.AddAnimation(0,"death", false,0);
    }

    public void getGeneralidle()
    {
        if (currentHeroModelItemVo == null)
        {
            return;
        }
        GameObject goModel = currentHeroModelItemVo.goModel;
        if (goModel == null)
            return;
        goModel.SetActive(true);
        SkeletonAnimation skeletonAnimation = goModel.GetComponent<SkeletonAnimation>();
        skeletonAnimation.state.ClearTracks();
        skeletonAnimation.state.AddAnimation(0, "generalidle", true, 0);
    }

    public void getRun()
    {
        if (currentHeroModelItemVo == null)
        {
            return;
        }
        GameObject goModel = currentHeroModelItemVo.goModel;
        if (goModel == null)
            return;
        goModel.SetActive(true);
        SkeletonAnimation skeletonAnimation = goModel.GetComponent<SkeletonAnimation>();
        skeletonAnimation.state.ClearTracks();
        skeletonAnimation.state.AddAnimation(0, "run", true, 0);
    }

    public void getRun(string runName)
    {
        if (currentHeroModelItemVo == null)
        {
            return;
        }
        GameObject goModel = currentHeroModelItemVo.goModel;
        if (goModel == null)
            return;
        goModel.SetActive(true);
        SkeletonAnimation skeletonAnimation = goModel.GetComponent<SkeletonAnimation>();
        skeletonAnimation.state.ClearTracks();
        // Unlike the overload without arguments, this plays the named animation once and queues
        // nothing after it.
        skeletonAnimation.state.SetAnimation(0, runName, false);
    }
    public GameObject getgoModel()
    {
        return currentHeroModelItemVo.goModel;
    }
}
