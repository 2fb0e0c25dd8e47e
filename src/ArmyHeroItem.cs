/*
 * Displays one hero cell. ArmyHeroItemVo only forwards a skin id to HeroItemVo. ArmyHeroItem finds
 * its named children once, then fills the name and the quality and icon sprites from the vo. It
 * then switches the attached UIState to the heroHad state. A null vo hides the cell instead.
 */
using protocol;
using UnityEngine;

#region data

public class ArmyHeroItemVo : HeroItemVo
{
    public ArmyHeroItemVo(int skinId) : base(skinId)
    {
    }
}

#endregion

public class ArmyHeroItem : MonoBehaviour
{
	private UIState uiState;

    public GameObject frame;
    public UISprite clickLight;
    public UISprite experience;
    public UILabel  testTimeLabel;
    public UISprite quality;
    public UISprite icon;
    public UILabel labHeroName;

    public BaseHeroShowItemVo vo;

    private bool isInit = false;

    public ArmyHeroItem()
    {
    }


    protected void initItem()
    {
		// The UIState must sit on the same GameObject; without it show fails at ChangeToState.
		uiState = GetComponent<UIState>();
		Utils.setUiItemWithSameName(this, new string[] { "frame", "clickLight", "experience", "testTimeLabel" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] {"labHeroName", "quality", "icon"}, string.Empty);
	}


    private void Awake()
    {
	    init();
    }

	protected void init()
    {
		if (isInit)
        {
            return;
        }

        isInit = true;
        initItem();
    }

	public void show(ArmyHeroItemVo data)
    {
		init();

	    ArmyHeroItemVo vo = data as ArmyHeroItemVo;

	    // A null vo hides the cell and leaves its previous contents untouched.
	    if (vo == null)
        { 
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        labHeroName.text = vo.labHeroName;
        quality.spriteName = vo.quality;
        icon.spriteName = vo.icon;

		uiState.ChangeToState(HeroItemState.heroHad.ToString());
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }
}
