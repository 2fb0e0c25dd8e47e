/*
 * While isStart is set, advances every child particle system by the real time that has passed, so
 * the particles keep playing whatever Time.timeScale is.
 */
using UnityEngine;

public class ParticleIgnoreTimeScale : MonoBehaviour
{

    private double lastTime;
    ParticleSystem[] particle;
    public  bool isStart = false;
    // Use this for initialization
    void Start()
    {
        // Passing true includes inactive children.
        particle = GetComponentsInChildren<ParticleSystem>(true);
        lastTime = Time.realtimeSinceStartup;
    }

    // Update is called once per frame
    void Update()
    {
        if (isStart)
        {
            float delta = Time.realtimeSinceStartup - (float)lastTime;
            for (int i = 0; i < particle.Length; i++)
            {
                if (particle[i] != null)
                {
                    // With restart false, Simulate continues from the current state; withChildren
                    // true also steps nested systems.
                    particle[i].Simulate(delta, true, false);
                }
            }
            // lastTime moves only while isStart is true, so the first frame after it turns on
            // covers all real time since the previous step.
            lastTime = Time.realtimeSinceStartup;
        }
    }
}
