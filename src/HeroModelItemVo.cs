/*
 * Describes one hero model to show: its id, a derived spine name (id 73 gives "skeleton73"), a
 * sorting order that defaults to 15, and the model and effect objects HeroModelItem creates.
 */
using UnityEngine;

public class HeroModelItemVo
{	
	public string spineName;
	public GameObject goModel;
	public GameObject goModelEffect;
	public int id;
    public int sortingOrder;
    public bool bNotHero;
    public bool bShowEnterAnimator=true;

    public HeroModelItemVo(int id)
	{
		init(id);
        this.sortingOrder = 15;
	}
     public HeroModelItemVo(int id,int sortingOrder)
	{
		init(id);
        this.sortingOrder = sortingOrder;
	}
	
	private void init(int id)
	{
		this.id = id;
		spineName = "skeleton" + id;
	}
}
