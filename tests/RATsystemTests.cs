#:package xunit.v3.mtp-off@4.0.3
#:project ../src/RATsystem.csproj
using UnityEngine;
using Xunit;

public class RATsystemTests
{
    // One physics step: charge added and degrees turned
    [Theory]
    [InlineData(2d, true, 0.04, 1.2)]       // both grow with pressure
    [InlineData(100d, true, 0.6, 60d)]      // charge capped at 30 a second, spin not
    [InlineData(2d, false, 0.04, -1.2)]     // backwards rotation
    [InlineData(0.002, true, 0d, 0d)]       // below the 0.0025 kPa threshold
    public void FixedUpdateGeneratesAndSpins(double kPa, bool forward, double charge, double degrees)
    {
        var rotor = new Transform { name = "RotateTransform" };
        var part = new Part { dynamicPressurekPa = kPa };
        part.modelTransforms.Add(rotor);
        var module = new RATsystem { part = part, IsForwardRotation = forward };
        module.OnStart(PartModule.StartState.Flying);
        module.SendMessage("FixedUpdate");
        Assert.Equal(charge, part.resources.GetValueOrDefault("ElectricCharge"), 4);
        Assert.Equal(degrees, rotor.degreesZ, 4);
    }
}
