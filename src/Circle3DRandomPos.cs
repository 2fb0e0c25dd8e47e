/*
 * Places this item on a Circlr3DView ring using a radius, angle offset, scale and height picked at
 * random once in Start. Every frame it asks the view to position the item, then adjusts scale,
 * draw depth, height and tilt from the result.
 */
using UnityEngine;

public class Circle3DRandomPos : MonoBehaviour
{
    public Circlr3DView view;

    public Vector2 radio;
    public Vector2 rot;
    public Vector2 size;
    public Vector2 ypos;

    public UITexture texture;
    private float rad;
    private float r;
    private float s;
    private float y;

    void Start()
    {
        rad = Random.Range(radio.x, radio.y);

        r = Random.Range(rot.x, rot.y);

        transform.localRotation = Quaternion.Euler(0, 0, Random.Range(0, 360));

        s = Random.Range(size.x, size.y);

        y = Random.Range(ypos.x, ypos.y);

    }

    void Update()
    {
        view.updateChildTransform(transform, r, rad);
        transform.localScale *= s;

        // A larger local z gives a lower depth. With count 8 and z 0, depth is
        // ((int)(8-0.5*8)+10)*10 = 140.
        texture.depth = ((int)(view.count - (transform.localPosition.z / view.radio + 0.5f) * view.count) + 10) * 10;

        transform.localPosition += new Vector3(0, y, 0);

        //旋转防止反面，使用贴图遮罩
        transform.localRotation = Quaternion.Euler(0, 0, transform.localPosition.z / rad * view.radio);
    }
}
