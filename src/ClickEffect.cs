/*
 * Unity component whose Start and Update hooks contain no code.
 */
using UnityEngine;

public class ClickEffect : MonoBehaviour {

    void Start()
    {

    }

    void Update()
    {

    }

}
