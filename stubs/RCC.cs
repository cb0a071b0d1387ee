// Stand-in for the vehicle-physics asset (RCC): a physics engine, not rebuilt. Its classes are
// plain fields that hold what the scripts set; speed, sliding and gas are what the player does,
// and the start's drive command sets them.
using UnityEngine;

public class RCC_Settings
{
    public enum Units { KMH, MPH }

    public static RCC_Settings Instance { get; } = new RCC_Settings();

    public Units units;
    public bool useAccelerometerForSteering;
    public bool useSteeringWheelForSteering;
}

public class RCC_CarControllerV3 : MonoBehaviour
{
    public enum WheelType { FWD, RWD, AWD }

    public WheelType _wheelTypeChoise = WheelType.RWD;
    public float maxEngineRPM = 7000f;
    public int totalGears = 6;
    public float engineInertia = 1f;
    public Transform FrontLeftWheelTransform, FrontRightWheelTransform, RearLeftWheelTransform, RearRightWheelTransform;
    public RCC_WheelCollider FrontLeftWheelCollider, FrontRightWheelCollider, RearLeftWheelCollider, RearRightWheelCollider;
    public bool useNOS, useTurbo;
    public float highspeedsteerAngle;
    public bool ABS, ESP, TCS, steeringHelper, tractionHelper;
    public float ABSThreshold, ESPStrength, TCSStrength, steerHelperStrength, tractionHelperStrength;
    public float speed;
    public bool driftingNow;
    public float gasInput;

    /// <summary>
    /// The asset rebuilds the engine's torque curve from its settings here; with no physics the
    /// stand-in has none to rebuild.
    /// </summary>
    public void TorqueCurve()
    {
    }
}

public class RCC_WheelCollider : MonoBehaviour
{
    public float camber;
}

public class RCC_DashboardInputs : MonoBehaviour
{
    public RCC_CarControllerV3 currentCarController;
}

public class RCC_UIController : MonoBehaviour
{
    public bool pressing;
}
