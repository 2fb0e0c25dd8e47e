/*
 * The view of the star upgrade tip, holding the top star display and the bottom panel. init loads
 * the two effect assets, finds the close button and attaches HeroStarTop and HeroStarBottom under
 * the heroStarPanel object. HeroStarTop sets origin through setOrginPosition and then calls FromTo
 * to play a click effect at the star that was just lit.
 */
using System.Collections;
using UnityEngine;

public class HeroStarTipView: UIBaseView
{
    public HeroStarTop heroStarTop;
    public HeroStarBottom heroStarBottom;
    public GameObject btnClose;
    bool isInit = false;
    public GameObject Canvas;
    public IncreaseMoneyScript moneyScript;
    public GameObject clickedVFX;
    public GameObject UIvfx;
    public Vector3 origin;
    public Vector3 destination;
    public Vector3 offset;
    public iTween.EaseType easeType = iTween.EaseType.easeInOutCirc;
    public float time = 0.5f;
    public float rate = 0.2f;
    /// <summary>
    /// The values for ease type, time, rate and amount only tune the coin flight in FromToCo.
    /// </summary>
    public float amount = 1f;
    
    public void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        clickedVFX = View.ui.getUIresAsset("vfx_Clicked01", 9);  
        UIvfx = View.ui.getUIresAsset("vfx_Coins01", 9);
        // Spawned effects are parented to this view's own object.
        Canvas = this.gameObject;
        Utils.setUiItemWithSameName(this, new string[] { "btnClose" }, "");
        Utils.addUIItemComponent(this, new string[] { "heroStarTop", "heroStarBottom" }, "heroStarPanel");

        UIEventListener.Get(btnClose).onClick = onClickClose;
    }

    private void onClickClose(GameObject go)
    {
        hide();
    }

    void Awake()
    {
        init();
    }

    override public void show()
    {
        base.show();
        heroStarBottom.show();
        heroStarTop.show();
    }

    public void redraw()
    {
        heroStarTop.redraw();
        heroStarBottom.redraw();
    }

    public void SpawnClickedVFX()
    {
        // Spawns a Clicked VFX then after the vfx duration destroys it
        if (clickedVFX != null)
        {
            // The effect spawns at the origin last set by setOrginPosition. It is then parented to
            // the view so it draws in the UI.
            GameObject vfx = (GameObject)Instantiate(clickedVFX, origin, Quaternion.identity);
            Utils.resetShaders(vfx.transform);
            vfx.transform.SetParent(Canvas.transform);

            ParticleSystem vfxPS = vfx.GetComponent<ParticleSystem>();
            if (vfxPS != null)
            {
                // The lifetime is the system duration plus the longest start lifetime, so the last
                // particles finish before the object is removed. For example, 1s plus 0.5s gives a
                // removal after 1.5s.
                Destroy(vfx, vfxPS.main.duration + vfxPS.main.startLifetime.constantMax);
            }
            if (vfx.transform.childCount > 0)
            {
                // Only the first child that has a ParticleSystem is used. The loop breaks after
                // scheduling it.
                for (int i = 0; i < vfx.transform.childCount; i++)
                {

                    ParticleSystem vfxPSChild = vfx.transform.GetChild(i).GetComponent<ParticleSystem>();
                    if (vfxPSChild != null)
                    {
                        Destroy(vfx, vfxPSChild.main.duration + vfxPSChild.main.startLifetime.constantMax);
                        break;
                    }
                }
            }              
        }
    }

    public void FromTo()
    {
        SpawnClickedVFX();
    }

    IEnumerator FromToCo()
    {
        // Spawns amount coin effects, one every rate seconds, and tweens each to destination plus
        // offset over time seconds. With the defaults amount 1 and time 0.5, that is one coin
        // removed after 1.5s.
        for (int i = 0; i < amount; i++)
        {

            GameObject vfx = (GameObject)Instantiate(UIvfx, origin, Quaternion.identity);
            Utils.resetShaders(vfx.transform);
            vfx.transform.SetParent(Canvas.transform);

            iTween.MoveTo(vfx, iTween.Hash("position", (destination + offset), "easetype", easeType, "ignoretimescale", true, "time", time));
            Destroy(vfx, time + 1f);
            yield return new WaitForSeconds(rate);
        }
    }

    public void setOrginPosition(Vector3 vec)
    {
        origin = vec;
    }
    public void setdestination(Vector3 vec)
    { 
        destination = vec;
    }
}
