// Stand-ins for the car-controller asset's RCC_Settings and RCC_Camera, not the asset: only what
// src/ uses.
public class RCC_Settings
{
    public static readonly RCC_Settings Instance = new RCC_Settings();
    public bool useAccelerometerForSteering, useSteeringWheelForSteering;
}

public class RCC_Camera : UnityEngine.MonoBehaviour
{
}
