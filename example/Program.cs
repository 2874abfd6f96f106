// The start: plays the engine's part for GodotDemo and AutoRotate.
using UnityEngine;

var gameObject = new GameObject("GodotDemo");
var demo = gameObject.AddComponent<GodotDemo>();
var autoRotate = gameObject.AddComponent<AutoRotate>();
// Each argument is split at its first '=' only, so "name=a=b" assigns the text "a=b" to the field
// called name.
foreach (var pair in args.Select(arg => arg.Split('=', 2)))
{
    // GodotDemo is searched before AutoRotate, so a field name that both types declare is set on
    // the demo.
    var field = demo.GetType().GetField(pair[0]) ?? autoRotate.GetType().GetField(pair[0]);
    if (field == null)
    {
        Console.Error.WriteLine($"no field {pair[0]}, skipped");
        continue;
    }
    // Convert.ChangeType turns the text into the field's own type, e.g. "90" for a float field
    // becomes 90f, and DeclaringType decides which of the two components receives it.
    field.SetValue(field.DeclaringType == typeof(AutoRotate) ? autoRotate : demo, Convert.ChangeType(pair[1], field.FieldType));
}

demo.Awake();
// The children are listed once, after Awake, so the loop below sees the same objects every frame.
var children = Enumerable.Range(0, demo.transform.childCount).Select(i => demo.transform.GetChild(i).gameObject).ToList();
Time.deltaTime = 0.5f;
for (int frame = 1; frame <= 3; frame++)
{
    // Time advances before the updates, so with a 0.5 step the three frames see Time.time values
    // of 0.5, 1.0 and 1.5.
    Time.time += Time.deltaTime;
    demo.Update();
    autoRotate.Update();
    Console.WriteLine($"frame {frame}: {string.Join(" ", children.Where(c => c.activeSelf).Select(c => c.name))}");
    Console.WriteLine($"  {children[0].GetComponent<MeshRenderer>().sharedMaterial}");
    Console.WriteLine($"  rotation {demo.transform.localRotation}");
}
demo.OnDisable();
