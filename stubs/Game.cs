// Stand-in for the game's and Unity's classes that src/RATsystem.cs calls; not the real host.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace UnityEngine
{
    public class Transform
    {
        public string name;
        public float  degreesX, degreesY, degreesZ; // degrees turned about each axis

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            degreesX += xAngle;
            degreesY += yAngle;
            degreesZ += zAngle;
        }
    }

    public class MonoBehaviour
    {
        // The engine calls a behaviour's methods by name, private ones too
        public void SendMessage(string methodName)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
        }
    }
}

public class Part
{
    public List<Transform>            modelTransforms = new List<Transform>();
    public Dictionary<string, double> resources = new Dictionary<string, double>();
    public double                     dynamicPressurekPa;

    public Transform FindModelTransform(string childName)
    {
        return modelTransforms.Find(t => t.name == childName);
    }

    // A positive demand drains the resource, a negative one adds to it
    public void RequestResource(string resourceName, double demand)
    {
        resources.TryGetValue(resourceName, out double amount);
        resources[resourceName] = amount - demand;
    }
}

public class PartModule : MonoBehaviour
{
    public enum StartState { Flying }

    public Part part;

    public virtual void OnStart(StartState state)
    {
    }
}

public static class TimeWarp
{
    public static float fixedDeltaTime = 0.02f; // seconds of one physics step
}
