/*
 * Precomputes screen offsets for a hexagonal grid of five rings around a centre cell and maps
 * adorn slot ids 1 to 30 to cells of it. Ring x holds 6x cells, and the centre ring holds one.
 * initPositions must run before initAdornPositions, because slot positions are read from the
 * finished table. Unknown slot ids and out-of-range cells give Vector3.zero.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
//勋章页六边形布局
public class MedalHexagonVo
{
    /// <summary>
    /// Distance from the centre to a ring 1 cell on the x axis; rows are offset vertically by
    /// widthLength/2·√3.
    /// </summary>
    private const float widthLength = 70f;
    /// <summary>
    /// Number of rings including the centre, so ring indices run 0 to 4.
    /// </summary>
    private const int width = 5;
    //key 横坐标
    //value key 纵坐标 value 坐标
    public Dictionary<int, Dictionary<int, Vector3>> positions = new Dictionary<int, Dictionary<int, Vector3>>();
    /// <summary>
    /// Slot id to position, filled once in the constructor.
    /// </summary>
    private Dictionary<int,Vector3> adornPositions = new Dictionary<int, Vector3>();
    public MedalHexagonVo()
    {
        initPositions();
        initAdornPositions();
    }

    public Vector3 getAdornPosition(int id)
    {
        if (!adornPositions.ContainsKey(id))
        {
            return Vector3.zero;
        }
        return adornPositions[id];
    }

    private void initAdornPositions()
    {
        // Each slot is given as (ring, index within ring); for example, slot 14 is the centre and
        // slot 27 is index 23, the last cell of ring 4.
        adornPositions.Add(1, getHexagonPosition(3, 6));
        adornPositions.Add(2, getHexagonPosition(4, 9));
        adornPositions.Add(3, getHexagonPosition(3, 7));
        adornPositions.Add(4, getHexagonPosition(4, 10));
        adornPositions.Add(5, getHexagonPosition(4, 11));
        adornPositions.Add(6, getHexagonPosition(3, 9));
        adornPositions.Add(7, getHexagonPosition(4, 13));
        adornPositions.Add(8, getHexagonPosition(4, 14));
        adornPositions.Add(9, getHexagonPosition(4, 15));
        adornPositions.Add(10, getHexagonPosition(3, 12));
        adornPositions.Add(11, getHexagonPosition(1, 1));
        adornPositions.Add(12, getHexagonPosition(1, 2));
        adornPositions.Add(13, getHexagonPosition(1, 0));
        adornPositions.Add(14, getHexagonPosition(0, 0));
        adornPositions.Add(15, getHexagonPosition(1, 3));
        adornPositions.Add(16, getHexagonPosition(2, 7));
        adornPositions.Add(17, getHexagonPosition(1, 4));
        adornPositions.Add(18, getHexagonPosition(1, 5));
        adornPositions.Add(19, getHexagonPosition(2, 11));
        adornPositions.Add(20, getHexagonPosition(2, 9));
        adornPositions.Add(21, getHexagonPosition(3, 3));
        adornPositions.Add(22, getHexagonPosition(4, 3));
        adornPositions.Add(23, getHexagonPosition(3, 2));
        adornPositions.Add(24, getHexagonPosition(4, 2));
        adornPositions.Add(25, getHexagonPosition(4, 1));
        adornPositions.Add(26, getHexagonPosition(3, 0));
        adornPositions.Add(27, getHexagonPosition(4, 23));
        adornPositions.Add(28, getHexagonPosition(4, 22));
        adornPositions.Add(29, getHexagonPosition(4, 21));
        adornPositions.Add(30, getHexagonPosition(3, 15));
    }

    private Vector3 getHexagonPosition(int x, int y)
    {
        // x must be 0 to 4 and y must be 0 to 6x−1, or 0 for the centre.
        if (x < 0 || x > 4)
        {
            Debug.LogError("error posX : " + x);
            return Vector3.zero;
        }
        int edgeCount = getEdgeCount(x);
        if (y < 0 || y > edgeCount - 1)
        {
            Debug.LogError("error posY : " + y);
            return Vector3.zero;
        }
        return positions[x][y];
    }

    private void initPositions()
    {
        int edgeCount = 0;
        for (int i = 0; i < width; i++)
        {
            positions.Add(i, new Dictionary<int, Vector3>());
            edgeCount = getEdgeCount(i);
            for (int j = 0; j < edgeCount; j++)
            {
                Vector3 position = Vector3.zero;
                // The centre sits at the origin.
                if (i == 0 && j == 0)
                {
                    positions[i].Add(j, position);
                    continue;
                }
                int pattern = 1;
                int pattern1 = 1;
                int pattern2 = 1;
                int offsetX = 0;
                int offsetY = 0;

                // For ring i, berthCount is half the ring (3i) and edgeValue is (6i+2)/4 in
                // integer division: 2 for ring 1, 3 for ring 2, 5 for ring 3 and 6 for ring 4.
                // Together they decide how many indices fall into each branch below.
                int berthCount = edgeCount / 2;
                int edgeValue = (edgeCount + 2) / 4;
                int posY = j;
                // On odd rings posY is pushed past two boundary indices, which shifts the branch a
                // cell takes.
                if (i%2 == 1)
                {
                    if (j >= edgeValue)
                    {
                        posY += 1;
                    }
                    if (j > edgeCount -edgeValue)
                    {
                        posY += 1;
                    }
                }
                // posX selects one of four sign settings: pattern and pattern1 flip x and y, and
                // pattern2 and offsetX place the cells that lie on an axis.
                int posX = posY / edgeValue;
                if (posX == 0)
                {
                    pattern = 1;
                    pattern1 = 1;
                    pattern2 = 1;
                    offsetX = 0;
                    offsetY = j; 
                }
                else if (posX == 1)
                {
                    pattern = -1;
                    pattern1 = 1;
                    pattern2 = 0;
                    offsetX = 1;
                    offsetY = berthCount - j; 
                }
                else if (posX == 2)
                {
                    pattern = -1;
                    pattern1 = -1;
                    pattern2 = -1;
                    offsetX = 0;
                    offsetY =  j - berthCount; 
                }
                else if (posX == 3)
                {
                    pattern = 1;
                    pattern1 = -1;
                    pattern2 = 0;
                    offsetX = -1;
                    offsetY = edgeCount - j; 
                }
                // offsetY 0 places the cell on an axis at distance i·widthLength; otherwise it is
                // built from cell offsetY−1 of the previous ring.
                if (offsetY == 0)
                {
                    position = new Vector3(i*widthLength*pattern2,i*widthLength*offsetX);
                }
                else
                {
                    if (!positions.ContainsKey(i - 1))
                    {
                        Debug.LogError("test : error x " + i + " " + j);
                    }

                    if (!positions[i - 1].ContainsKey(offsetY - 1))
                    {
                        Debug.LogError("test : error  y " + i + " " + j);
                    }
                    Vector3 rectifyPosition = positions[i -1][offsetY - 1];
                    // Adds half a width to x and widthLength/2·√3 to y of that inner cell, then
                    // applies the signs. Ring 1 traced: index 0 is (70,0), 1 is (35,60.6), 2 is
                    // (−35,60.6), 3 is (−70,0), 4 is (−35,−60.6) and 5 is (35,−60.6).
                    position = new Vector3((widthLength / 2 + rectifyPosition.x) * pattern, ((float)(widthLength/2 * Math.Sqrt(3)) + rectifyPosition.y) * pattern1);
                }
                positions[i].Add(j, position);
            }
        }
    }

    private int getEdgeCount(int x)
    {
        // Rings below 0 have no cells, the centre has one and ring x has 6x.
        if (x < 0)
        {
            return 0;
        }
        else if (x == 0)
        {
            return 1;
        }
        else
        {
            return 6*x;
        }
    }
}
