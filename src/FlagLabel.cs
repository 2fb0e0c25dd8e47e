/*
 * Shows a signed integer as a label whose color and icon follow its sign, and keeps the object
 * hidden until a value is set.
 */
using UnityEngine;

public class FlagLabel : MonoBehaviour
{
    private UILabel lab;

    public GameObject upIcon;

    public GameObject lowIcon;

    public Color upColor = Color.green;

    public Color lowColor = Color.red;
    // Use this for initialization
	void Start () {
        // Start hides the object only when setValue has not already cached the label, so a value
        // set before Start stays visible.
        if(lab == null)
        {
            lab = gameObject.GetComponent<UILabel>();
            clear();
        }
	}
	
    public  void clear()
    {
        gameObject.SetActive(false);
    }

    public void  setValue(int value)
    {
        if(!gameObject.activeInHierarchy)
        {
            gameObject.SetActive(true);
        }

        if(lab == null)
        {
            lab = gameObject.GetComponent<UILabel>();
        }
        lab.text = value + string.Empty;
        // Examples: 5 shows "+5" in upColor with upIcon; 0 shows "0", also styled as up; -3 shows
        // "-3" in lowColor with lowIcon.
        if(value > 0)
        {
            lab.text = "+" + lab.text;
        }
        if(value >= 0)
        {
            lab.color = upColor;
            lowIcon.SetActive(false);
            upIcon.SetActive(true);
        }     
        else
        {
            lab.color = lowColor;
            lowIcon.SetActive(true);
            upIcon.SetActive(false);
        }
    }
}
