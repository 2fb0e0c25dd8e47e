/*
 * Keeps a mask texture on this sprite centred on a player by shifting its _Mask offset every
 * frame; nothing happens until setPlayer supplies the player and captures the screen size.
 */
using UnityEngine;

public class DarkCtrl : MonoBehaviour
{
    public GameObject player;
    public float hafWidth;
    public float hafHeight;
    // Use this for initialization
    void Start()
    {
        
    }

    public void setPlayer(GameObject obj)
    {
        player = obj;
        hafWidth = Screen.width/200f;
        hafHeight = Screen.height / 200f;
      
    }
    // Update is called once per frame
    void Update()
    {
        if (null != player)
        {
            Vector2 playScreenPos = Camera.main.WorldToScreenPoint(player.transform.position);
            float offsetX = playScreenPos.x / 100 - hafWidth;

            float offsetY = playScreenPos.y / 100 - hafHeight;

            // Both values equal 0.5 minus the player's fraction of the screen: at x 1440 on a 1920
            // wide screen, -(14.4 - 9.6) / 19.2 = -0.25.
            float offsetXVal = -offsetX / (hafWidth * 2);
            float offsetYVal = -offsetY / (hafHeight * 2);
            transform.GetComponent<SpriteRenderer>().material.SetTextureOffset("_Mask", new Vector2(offsetXVal, offsetYVal));
        }

    }

}
