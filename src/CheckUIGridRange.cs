/*
 * Shows left and right hint objects when a horizontal grid inside a scroll view has items scrolled
 * out of view on that side. Awake caches the cell width, the scroll view's x, and how many cells
 * fit across the panel. Update takes the item count from a DataGroup's array if one is present,
 * otherwise from the child count. It then compares the panel's x to limits derived from the
 * overflow.
 */
using UnityEngine;


//检查UIGrid 是显示不够了，出左提示,还是成右提示。
public class CheckUIGridRange : MonoBehaviour
{

	public GameObject leftTip;
	public GameObject rightTip;

	public UIPanel panel;
	public UIScrollView scrollView;
	public UIGrid uiGrid;
	public UICenterOnChild centerOn;

	private float svCenterX;
	private float cellWidth;


	private int activeCount;
	private int showCount;
	private int remainCount;
	private float leftLimit;
	private float rightLimit;

    public DataGroup dg;


	void Awake()
	{
		uiGrid = GetComponent<UIGrid> ();
		scrollView = GetComponentInParent<UIScrollView> ();
		panel = scrollView.transform.GetComponent<UIPanel> ();
		cellWidth = uiGrid.cellWidth;
		svCenterX = scrollView.transform.localPosition.x;
		// For example, a 600-wide panel with 120-wide cells shows 5 cells.
		showCount = Mathf.RoundToInt (panel.GetViewSize ().x/cellWidth);
	}

	void OnEnable()
	{
        dg = GetComponent<DataGroup>();
        centerOn = GetComponent<UICenterOnChild>();
        if (centerOn != null)
		{
			centerOn.enabled = false;
			// Toggling enabled off and on makes Unity run the component's OnDisable and OnEnable
			// again.
			centerOn.enabled = true;
		}
	}


	void Update()
	{
		if (leftTip == null || rightTip == null)
			return;

        if (dg != null)
        {
            activeCount = dg.array.Count;
             
        }else
        {
            activeCount = this.transform.childCount; 
        }
         

		remainCount = activeCount-(int)showCount;

		// The overflow is split between the sides with integer division. With 8 items and 5 shown,
		// remainCount 3 puts 1 cell beyond the left limit (3/2) and 2 beyond the right (3-1).
		leftLimit = svCenterX + cellWidth /2 + (remainCount / 2) * cellWidth;
		rightLimit = svCenterX + cellWidth /2 - ((int)remainCount - (int)remainCount / 2) * cellWidth;
		if (panel.transform.localPosition.x <= leftLimit - cellWidth)
		{
			leftTip.SetActive(true);
		}
		else
		{
			leftTip.SetActive(false);
		}

		if (panel.transform.localPosition.x >= rightLimit + cellWidth)
		{
			rightTip.SetActive(true);
		}
		else
		{
			rightTip.SetActive(false);
		}
	}
}
