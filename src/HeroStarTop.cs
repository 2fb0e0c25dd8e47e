/*
 * Animates the progress of the current star tier in the upgrade tip. The star grid shows how many
 * stars are lit in the tier, and a progress bar fills at 0.11 per star after the first. redraw
 * sets the display at once. delay animates a single upgrade, and delayMax steps through every
 * level gained by a quick upgrade. The fields index and indexNum hold the lit count and the full
 * level last shown, and both coroutines start from them. IncreaseMoneyScript punch-scales an icon
 * after a delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class IncreaseMoneyScript : MonoBehaviour
{
    public GameObject icon;

    public void NumberIncreaseCaller(float delay)
    {
        StartCoroutine(NumberIncrease(delay));
    }

    IEnumerator NumberIncrease(float delay)
    {
        yield return new WaitForSeconds(delay);

        // The icon briefly scales up by 0.15 and springs back over 0.2s.
        iTween.PunchScale(icon, (Vector2)new Vector2(0.15f, 0.15f), 0.2f);
    }
}

public class HeroStarTop : MonoBehaviour
{
    public List<int> starNums = new List<int>();
    public UISprite progressBar;
    public DataGroup starGrid;
    private bool isInit;
    private int index;
    private int indexNum;
    
    private void init()
    {
        if(this.isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "starGrid", "progressBar" }, "");
        starGrid.init(starNums, typeof(HeroTopStarItem));
    }

    void Awake()
    {
        this.init();
    }

    public void show()
    {
        this.gameObject.SetActive(true);
        this.init();
        this.redraw();
    }

    public void redraw()
    {
        starNums.Clear();
        // Any level of 50 or more shows all 10 stars. Otherwise the level's last digit is used.
        // For example, level 23 gives 3 stars and a fill of (3-1)*0.11 = 0.22.
        index = Proxy.heroStarTipProxy.getStarNum() >= 50 ? 10 : Proxy.heroStarTipProxy.getStarNum() % 10;
        indexNum = Proxy.heroStarTipProxy.getStarNum();
        for (int i = 0; i < index; i++)
        {
            starNums.Add(i);
        }
        // A count of 0 gives an empty bar instead of a negative fill.
        progressBar.fillAmount = index > 0 ? (index - 1) * 0.11f :0;
        starGrid.flushData();
    }


    void OnDisable()
    {
        StopCoroutine(delay());
        StopCoroutine(delayMax());
    }

    public void redrawCoro()
    {
        StartCoroutine(delay());
    }

    public void redrawCoroMax()
    {
        StartCoroutine(delayMax());
    }

    IEnumerator delay()
    {
        starNums.Clear();
        int indexCopy = Proxy.heroStarTipProxy.getStarNum() >= 50 ? 10 :Proxy.heroStarTipProxy.getStarNum() % 10;
        int indexCopyNum = Proxy.heroStarTipProxy.getStarNum();
        for (int i = 0; i < indexCopy; i++)
        {
            starNums.Add(i);
        }

        // The bar animates from the previously shown count to the new one in 0.01 steps every
        // 0.01s. Going from 3 to 4 stars moves from 0.22 to 0.33 in about 11 steps. If the new
        // count is lower, the loop is skipped and the bar snaps to the new value.
        float indexBar = (index - 1) * 0.11f;
        float indexCopyBar = (indexCopy - 1) * 0.11f;
        while (indexBar <= indexCopyBar)
        {
            progressBar.fillAmount = indexBar;
            yield return new WaitForSeconds(0.01f);
            indexBar += 0.01f;
        }
        progressBar.fillAmount = indexCopyBar;
        // The shown count and level are stored so the next animation starts from them.
        index = indexCopy;
        indexNum = indexCopyNum;
        starGrid.flushData();

        if(indexCopy > 0)
        {
            // The origin is the position of the last lit star, so the click effect plays on the
            // star just gained.
            Proxy.heroStarTipProxy.view.setOrginPosition(new Vector3(starGrid.views[indexCopy - 1].gameObject.transform.position.x, starGrid.views[indexCopy - 1].gameObject.transform.position.y, starGrid.views[indexCopy - 1].gameObject.transform.position.z));
            Proxy.heroStarTipProxy.view.FromTo();
        }
    }

    IEnumerator delayMax()
    {
        int indexCopyNum = Proxy.heroStarTipProxy.getStarNum();

        // Nothing happens unless the level rose above the last one shown.
        if (indexCopyNum > indexNum)
        {
            int index = indexNum + 1;
            while( index <= indexCopyNum)
            {
                
                starNums.Clear();
                // A multiple of 10 counts as a full tier of 10 rather than 0. Going from 18 to 21
                // shows 9 stars, then 10, then 1.
                int indexCopy = index >= 50 ? 10 : index % 10 == 0 ? 10: index % 10;

                for (int i = 0; i < indexCopy; i++)
                {
                    starNums.Add(i);
                }

                // this.index is the field holding the previously shown count. The bare index is
                // the local level counter.
                float indexBar = (this.index - 1) * 0.11f;
                float indexCopyBar = (indexCopy - 1) * 0.11f;
                while (indexBar <= indexCopyBar)
                {
                    this.progressBar.fillAmount = indexBar;
                    yield return new WaitForSeconds(0.01f);
                    indexBar += 0.01f;
                }
                this.progressBar.fillAmount = indexCopyBar;         
                this.starGrid.flushData();

                if (indexCopy > 0)
                {
                    Proxy.heroStarTipProxy.view.setOrginPosition(new Vector3(this.starGrid.views[indexCopy - 1].gameObject.transform.position.x, this.starGrid.views[indexCopy - 1].gameObject.transform.position.y, this.starGrid.views[indexCopy - 1].gameObject.transform.position.z));
                    Proxy.heroStarTipProxy.view.FromTo();
                }

                // A full tier refreshes the bottom panel and the buy info mid-animation, once per
                // tier completed.
                if(indexCopy == 0 || indexCopy == 10)
                {
                    Proxy.heroStarTipProxy.view.heroStarBottom.redraw();
                    //buy
                    if (Proxy.heroInfoProxy.view != null && Proxy.heroInfoProxy.view.gameObject.activeInHierarchy)
                    {
                        Proxy.heroInfoProxy.view.redrawHeroBuyInfo();
                    }
                }

                // Below level 50, a full tier stays on screen for 0.3s and then clears to an empty
                // bar for the next tier. From 50 on the tier stays full.
                if(indexCopy >= 10 && index < 50)
                {
                    yield return new WaitForSeconds(0.3f);
                    starNums.Clear();
                    starGrid.flushData();
                    this.progressBar.fillAmount = 0;
                }

                this.index = indexCopy;
                index++;
            }
            this.indexNum = indexCopyNum;
        }
    }
}

public class HeroTopStarItem:BaseItemRender
{
     override public void updateData(object data)
    {
        base.updateData(data);
        // Hides the slot only for null data. Every starNums entry is a non-null boxed int, so all
        // entries are shown.
        if(data == null)  
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
    }
}
