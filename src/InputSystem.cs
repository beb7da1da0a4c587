using UnityEngine;

public class InputSystem : MonoBehaviour
{
    public static InputSystem inputSystem;
    // The control schemes: 0 tilt, 1 buttons, 2 wheel.
    public GameObject[] controllers;

    void Awake()
    {
        inputSystem = this;
    }

    /// <summary>
    /// Shows scheme i and hides the others.
    /// </summary>
    public void SwitchController(int i)
    {
        for (var c = 0; c < controllers.Length; c++)
        {
            controllers[c].SetActive(c == i);
        }
    }
}
