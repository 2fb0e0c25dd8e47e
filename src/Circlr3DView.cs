/*
 * Lays child items out on a tilted ring that the user can spin by dragging. On release it snaps to
 * the nearest item, and clicking an item turns the ring to it. Update turns horizontal mouse drag
 * into a target angle and eases rotateY toward it. Items call updateChildTransform to get their
 * position and scale, either from a simple depth-based scale or by projecting through
 * useRealCamera into the UI camera.
 */
using UnityEngine;

public class Circlr3DView : MonoBehaviour
{
    [Range(-90, 90)]
    public float rotateX = -5;
    [Range(0, 1)]
    public float scale = 0.5f;


    public int radio = 100;

    [HideInInspector]
    public int count = 0;
    public float stepRot = 0;

    [HideInInspector]
    public float rotateY = 0;
    public Camera useRealCamera;

    public Vector3 offset;
    public float finalRotateY = 0;
    public AnimationCurve twistCurve;

    private ICirclr3DViewItem[] items;

    private float finalFixedRotateY = 0;
    private Vector3 startDragPos;

    public bool debugCmr;

    [HideInInspector]
    public OnSelected onSelected;

    void Start()
    {
        items = GetComponentsInChildren<ICirclr3DViewItem>();
        count = transform.childCount;
        // stepRot is the angle between neighboring items; for example, 8 children give 45 degrees.
        stepRot = 360f / count;


        foreach (var item in items)
        {
            UIEventListener.Get(item.getGo()).onClick = onItemClk;
        }
         

        // Publishes the ring's world z and its world-scaled radius to shaders through the
        // UIBlurRange global.
        Shader.SetGlobalVector("UIBlurRange", new Vector4(transform.position.z, radio * transform.lossyScale.x));
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            startDragPos = Input.mousePosition;
        }
        if (Input.GetMouseButton(0))
        {
            Vector3 p = Input.mousePosition - startDragPos;
            startDragPos = Input.mousePosition;
            // Every 5 pixels of horizontal drag turn the ring one degree. finalFixedRotateY tracks
            // the nearest multiple of stepRot; for example, 50 degrees with stepRot 45 snaps to
            // 45.
            finalRotateY += p.x / 5;
            finalFixedRotateY = Mathf.RoundToInt(finalRotateY / stepRot) * stepRot;
        }
        if (Input.GetMouseButtonUp(0))
        {
            finalRotateY = finalFixedRotateY;
        }

        // LerpAngle takes the shorter way around and closes 10% of the remaining gap per frame, so
        // easing speed depends on frame rate.
        rotateY = Mathf.LerpAngle(rotateY, finalRotateY, 0.1f);
    }


    public void updateChildTransform(Transform t, float localRot, float localRad)
    {
        float r = localRot + rotateY;

        // C# % keeps the sign of its operand, so negative angles are moved into 0..360 before the
        // twist curve, which is sampled on 0..1.
        r %= 360;
        if (r < 0)
        {
            r += 360;
        }
        if (twistCurve.length > 1)
        {
            r = twistCurve.Evaluate(r / 360f) * 360;
        }

        r += offset.z;
        r *= Mathf.Deg2Rad;

        // Sweeping r moves x and z around a circle of radius localRad. rotateX tilts the ring by
        // giving y a share of sin(r).
        t.localPosition = new Vector3(Mathf.Cos(r), Mathf.Sin(r) * Mathf.Sin(rotateX * Mathf.Deg2Rad), Mathf.Sin(r)) * localRad;

        if (useRealCamera != null)
        {
            if (!debugCmr)
            {
                var castPos = t.position;
                // Projects the ring point from the 3D camera to the screen and back into the UI
                // camera. The projected size of a unit offset sets the scale. Only x and y take
                // the projection; z keeps the ring value.
                t.position = UICamera.currentCamera.ScreenToWorldPoint(useRealCamera.WorldToScreenPoint(castPos));
                Vector3 deltaScale = UICamera.currentCamera.ScreenToWorldPoint(useRealCamera.WorldToScreenPoint(castPos + Vector3.one)) - t.position;
                castPos.x = t.position.x + offset.x;
                castPos.y = t.position.y + offset.y;
                t.position = castPos;
                t.localScale = Vector3.one * (deltaScale.x + deltaScale.y) / 2f;
            }

        }
        else
        {
            // When localRad equals radio, par runs from 0 at z = -radio to 1 at z = +radio,
            // lerping the scale from 1 down to scale.
            float par = t.localPosition.z / radio / 2 + 0.5f;
            t.localScale = Vector3.one * Mathf.Lerp(1, scale, par);
        }

    }

    public void onItemClk(GameObject go)
    {
        int idx = System.Array.IndexOf(items, go.GetComponentInChildren<ICirclr3DViewItem>());
        // Turns the ring so the clicked item takes the angle item 0 started at; for example, idx 2
        // with stepRot 45 gives -90.
        finalRotateY = finalFixedRotateY = -stepRot * idx;
    }

    public delegate void OnSelected(ICirclr3DViewItem item);
}
