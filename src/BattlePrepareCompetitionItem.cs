/*
 * Ranking row showing name, score and rank from a BattlePrepareCompetitionItemVo. The base
 * renderer supplies the row index, which sets the styling.
 */
using UnityEngine;

public class BattlePrepareCompetitionItem : BaseItemRender
{
    public GameObject bgSwitch;
    public GameObject bg;
    public UILabel nameText;
    public UILabel scoreText;
    public UILabel rankText;

    private BattlePrepareCompetitionItemVo vo;
    private bool isInit;

    public BattlePrepareCompetitionItem()
    {
    }

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[]
        {
            "nameText",
            "scoreText",
            "rankText",
            "bgSwitch",
            "bg",
        }, string.Empty);
    }

    private void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);

        init();
        vo = data as BattlePrepareCompetitionItemVo;

        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        nameText.text = vo.name;
        scoreText.text = vo.score;
        rankText.text = vo.rank;
        if (bgSwitch != null)
        {
            // Alternates the stripe background: rows 0, 2 and 4 get it, and odd rows do not.
            bgSwitch.SetActive(index % 2 == 0);
        }

        // The rank label shows only from row 3 onward, and only when the rank parses to a positive
        // number. Rows 0 to 2 show bg instead.
        int rankInt = Utils.ConvertStrToInt(vo.rank);
        rankText.gameObject.SetActive(index > 2 && rankInt > 0);

        if (bg != null)
        {
            // bg is on for rows 0, 1 and 2 and off for later rows.
            bg.SetActive(index > 2 ? false : true);
        }
    }
}
