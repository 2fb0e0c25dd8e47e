/*
 * Lays out the active children around centerPoint, spaced by size. They form one centered row, or
 * two centered rows when there are more than countOfLine of them.
 */
using UnityEngine;
using System.Collections.Generic;

public class MyGrid : MonoBehaviour
{
    public Vector3 centerPoint;

    public Vector2 size;

    public int countOfLine;

    void Start()
    {
        ResetChildPostion();
    }

    public void ResetChildPostion()
    {
        Transform[] childs = getActiveChild();

        int countOfFirst;

        if (childs.Length <= countOfLine)
        {
            countOfFirst = childs.Length;
        }
        else
        {
            // The first row takes the larger half, so 5 children give 3 then 2.
            countOfFirst = childs.Length - childs.Length / 2;
        }

        // Half the row's span centers it: 3 items sit at center - size.x, center and center +
        // size.x. A second row of 2 sits at center ± size.x / 2, one size.y lower.
        float widthOfFirst = (countOfFirst - 1) * size.x / 2;
        float widthOfSencond = (childs.Length - countOfFirst - 1) * size.x / 2;


        for (int i = 0; i < childs.Length; i++)
        {
            if (i < countOfFirst)
            {
                childs[i].localPosition = new Vector3(centerPoint.x - widthOfFirst + i * size.x, centerPoint.y, centerPoint.z);
            }
            else
            {
                childs[i].localPosition = new Vector3(centerPoint.x - widthOfSencond + (i - countOfFirst) * size.x, centerPoint.y - size.y, centerPoint.z);
            }
        }


    }

    Transform[] getActiveChild()
    {
        List<Transform> transformList = new List<Transform>();

        foreach (Transform t in transform)
        {
            if (t.gameObject.activeSelf)
            {
                transformList.Add(t);
            }
        }

        return transformList.ToArray();
    }

}
