#:project ../src/RATsystem.csproj
// Plays the host: one second of physics steps (50 at 0.02 s) at each pressure given in kPa
using UnityEngine;

var rotor = new Transform { name = "RotateTransform" };
var part = new Part();
part.modelTransforms.Add(rotor);
var module = new RATsystem { part = part };
module.OnStart(PartModule.StartState.Flying);
foreach (var arg in args)
{
    part.dynamicPressurekPa = double.Parse(arg);
    for (int i = 0; i < 50; i++)
    {
        module.SendMessage("FixedUpdate");
    }
    Console.WriteLine($"{arg} kPa: {part.resources.GetValueOrDefault(module.resourceName):0.###} charge, {rotor.degreesZ:0.#} degrees");
}
