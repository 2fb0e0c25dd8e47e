/*
 * Shows a random texture from items at Start; setTexture picks one by index. Integer Random.Range
 * excludes its upper bound, so any index from 0 to items.Length - 1 can be chosen.
 */
using UnityEngine;

public class RandomTexture: MonoBehaviour
{
    public UITexture texture;
    public Texture2D[] items;
    // Use this for initialization
    void Start()
    {
        texture.mainTexture = items[Random.Range(0, items.Length)];
    }
	
    public void setTexture(int index)
    {
        texture.mainTexture = items[index];
    }
}
