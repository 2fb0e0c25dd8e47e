/*
 * Renders one grid row holding several HeroItem cells, one per child object, and passes each cell
 * its entry from the row's HeroItemListVo.
 */
using System.Collections.Generic;
using UnityEngine;

public class HeroItemList : BaseItemRender
{
    private bool bInit = false;
    private List<HeroItem> _heroItemArr = new List<HeroItem>();

    private void init()
    {
        if (bInit)
        {
            return;
        }

        bInit = true;
        for (int i = 0; i < transform.childCount; i++)
        {
            GameObject go = transform.GetChild(i).gameObject;
            // Reuses a child's HeroItem or adds one, so every child becomes a cell whatever the
            // prefab holds.
            _heroItemArr.Add(go.GetComponent<HeroItem>() != null ? go.GetComponent<HeroItem>() : go.AddComponent<HeroItem>());
        }
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        HeroItemListVo vo = data as HeroItemListVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        for (int i = 0; i < _heroItemArr.Count; i++)
        {
            // Cells past the row's entry count get null and hide; a row of 2 with 5 children hides
            // cells 2 to 4.
            _heroItemArr[i].updateData(vo.heroItemVoArr.Count > i ? vo.heroItemVoArr[i] : null);
        }
    }
}
