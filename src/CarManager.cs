/*
 * Makes the garage's car on Awake and exposes it through the static Instance.
 */
using UnityEngine;

public class CarManager : MonoBehaviour
{
    public static CarManager Instance;
    public GameObject currentCar;

    void Awake()
    {
        Instance = this;
        // The garage's one car.
        currentCar = new GameObject("Coupe");
    }
}
