using UnityEngine;

/// <summary>
/// Named display states of a widget. Items switch it by the name of their state enum
/// (ChangeToState(vo.currentState.ToString())); the current name is kept in currentState.
/// </summary>
public class UIState : MonoBehaviour
{
    public string currentState;

    public void ChangeToState(string stateName)
    {
        currentState = stateName;
    }
}
