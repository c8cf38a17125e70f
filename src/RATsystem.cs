/*
 * Each physics step turns the part's dynamic pressure into electric charge, up to a per-second
 * cap, and spins a model transform at a rate proportional to that pressure. OnStart must run first
 * to find the transform and set the pressure threshold.
 */
using UnityEngine;

public class RATsystem : PartModule
{
    public Transform  RotateTransform = null;
    public string     resourceName ="ElectricCharge";
    public string     RotateTransformName = "RotateTransform";

    public bool       IsForwardRotation = true;
    public double     minAtmDen    = 0.05d; //minimum atmospheric density
    public double     minSpeed     = 10d;   //Minimum airspeed
    public double     generateKey  = 1d;    //Electric energy generation factor
    public double     maxGenerateValue = 30d;   // Maximum amount of electric energy generated

    private double    minDynPre;
    private double    dynPre;
    private double    generatePower;    
    private float     rotateAngle;      

    public override void OnStart(StartState state)
    {
        
        RotateTransform = part.FindModelTransform(RotateTransformName);
        // Threshold is ½ρv² in pascals divided by 1000 to match kPa; defaults give 0.5 × 0.05 ×
        // 100 / 1000 = 0.0025 kPa.
        minDynPre = 0.5 * minAtmDen * (minSpeed * minSpeed) / 1000d;
    }

    void FixedUpdate()
    {
        dynPre = part.dynamicPressurekPa;
        // Below the threshold nothing is generated and the rotor stays still.
        if (dynPre >= minDynPre)
        {
            generatePower = dynPre * generateKey; 
            if (generatePower > maxGenerateValue)
            {
                generatePower = maxGenerateValue;
            }
            // Scales the per-second rate to this physics step; the negative amount makes the
            // request add charge rather than consume it.
            generatePower = generatePower * TimeWarp.fixedDeltaTime * -1; 
            part.RequestResource(resourceName, generatePower);
            // Spin is 30 degrees per second per kPa and, unlike the generated power, is not
            // capped.
            rotateAngle = (float)dynPre * 30 * TimeWarp.fixedDeltaTime; 
            if (!IsForwardRotation)
            {
                rotateAngle *= -1;
            }
            RotateTransform.Rotate(0, 0, rotateAngle);
        }
    }
}
