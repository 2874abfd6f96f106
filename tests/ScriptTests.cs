/*
 * xUnit tests drive AutoRotate and GodotDemo through the stub engine. Each test builds a fresh
 * GameObject, sets public fields and the static Time values, and calls Awake or Update by hand.
 * The assertions then check rotations, which children are active, and the state of the shared
 * material. AwakeDemo is the common setup and returns the demo with its children in creation
 * order.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Quaternion = System.Numerics.Quaternion;

public class ScriptTests
{
    [Fact]
    public void AutoRotateTurnsXThenY()
    {
        var rotate = new GameObject("rotated").AddComponent<AutoRotate>();
        rotate.rotationSpeedX = 90;
        Time.deltaTime = 0.5f;
        rotate.Update();
        // A dot product near 1 compares the two orientations while allowing for float rounding.
        Assert.True(Quaternion.Dot(new Quaternion(0.35355f, 0.35355f, -0.14645f, 0.85355f), rotate.transform.localRotation) > 0.99999f);
    }

    static (GodotDemo, GameObject[]) AwakeDemo()
    {
        var demo = new GameObject("demo").AddComponent<GodotDemo>();
        demo.Awake();
        return (demo, Enumerable.Range(0, demo.transform.childCount).Select(i => demo.transform.GetChild(i).gameObject).ToArray());
    }

    [Fact]
    public void AwakeBuildsTheSixVariantsWithOneMaterial()
    {
        var (_, children) = AwakeDemo();
        Assert.Equal(new[] { "hq_edges_icosa", "hq_edges_dodeca", "hq_icosa", "hq_dodeca", "hq_sphere", "brutal_tapered2" }, children.Select(c => c.GetComponent<MeshFilter>().sharedMesh.name));
        var material = children[0].GetComponent<MeshRenderer>().sharedMaterial;
        Assert.Equal("DemoShader concrete", material.shader.name + " " + material.mainTexture.name);
        Assert.All(children, c => Assert.Same(material, c.GetComponent<MeshRenderer>().sharedMaterial));
    }

    [Fact]
    public void UpdateShowsTheChosenVariantsAndFeedsTheShader()
    {
        var (demo, children) = AwakeDemo();
        demo.whichMainRep = 2;
        demo.which3rd = 6;
        Time.time = 1.5f;
        demo.Update();
        // With whichMainRep 2 and which3rd 6, only the third child, hq_icosa, is left active.
        Assert.Equal(new[] { false, false, true, false, false, false }, children.Select(c => c.activeSelf));
        var material = children[0].GetComponent<MeshRenderer>().sharedMaterial;
        // _LocalTime mirrors Time.time, and no pulse has been triggered yet, so _PulseAmount
        // starts at 0.
        Assert.Equal((1.5f, 0f), (material.GetFloat("_LocalTime"), material.GetFloat("_PulseAmount")));
        demo.TriggerPulse = 1;
        demo.Update();
        // Setting TriggerPulse and updating again raises the pulse amount to 0.3 on the same
        // material.
        Assert.Equal(0.3f, material.GetFloat("_PulseAmount"));
    }
}
