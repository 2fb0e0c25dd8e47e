/*
 * In Start, deactivates its own GameObject and reactivates it time seconds later with Invoke.
 */
using UnityEngine;

public class DelayEnable : MonoBehaviour
{
    public float time = 2;

    void Start()
    {
        apply();
    }
    

    private void apply()
    {
        this.gameObject.SetActive(false);
        Invoke("show", time);
    }

	private void show()
    {
        this.gameObject.SetActive(true);

    }
}
