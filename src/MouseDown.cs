/*
 * Spawns a click effect. Each frame, if a child camera exists and Proxy.ifUseEffect is on, a left
 * click after the cooldown has run out creates myEffect 20 units in front of that camera at the
 * cursor. The effect is destroyed after 1 second, and no new one can spawn for 0.15 seconds.
 */
using UnityEngine;

public class MouseDown : MonoBehaviour
{
    public GameObject myEffect;

    public RaycastHit hit;
    public float coolDown;
    private GameObject effect;
    private Transform uiTransform;

    public MouseDown()
    {

    }

    public void Init()
    {
    }

    void Update()
    {
        if (gameObject.GetComponentInChildren<Camera>() == null)
        {
            return;
        }
        if (!Proxy.ifUseEffect)
            return;
        if (coolDown > 0)
            coolDown -= Time.deltaTime;
        Vector2 mouse = Input.mousePosition;
        Vector3 mouseditance = gameObject.GetComponentInChildren<Camera>().ScreenToWorldPoint(new Vector3(mouse.x, mouse.y, 20));

        if (Input.GetMouseButtonDown(0))
        {
            if (coolDown <= 0)
            {
                effect = GameObject.Instantiate(myEffect, mouseditance, Quaternion.identity) as GameObject;
                coolDown = 0.15f;
                Destroy(effect, 1);
            }
        }
    }
}
