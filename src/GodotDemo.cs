using System.Collections.Generic;
using Godot;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;
using Time = UnityEngine.Time;
using Shader = UnityEngine.Shader;
using Texture2D = UnityEngine.Texture2D;
using Material = UnityEngine.Material;
using Mesh = UnityEngine.Mesh;

#if TOOLS
[Tool]
#endif
public partial class GodotDemo : MonoBehaviour
{
    [Export] public int whichMainRep;
    [Export] public int which2nd = -1;
    [Export] public int which3rd = -1;

    [Export] public float RotationY = 0.4f;
    [Export] public float RotationZ = 0.4f;
    [Export] public float RotationSineY;
    [Export] public float RotationSineZ;
    [Export] public float RotationSineYAmount;
    [Export] public float RotationSineZAmount;

    [Export] public float WarpTimeByY;
    [Export] public float WarpTimeByDistance;

    [Export] public float PulseFreq = 2.75f;
    [Export] public float PulseOffset;
    [Export] public float PulseSmoothness = 0.1f;
    [Export] public float PulseAmount = 0.3f;
    [Export] public int TriggerPulse;

    private float _pulseTime;
    private int _prevTriggerPulse = -1;
    private string _path = "GodotDemo/";
    private List<GameObject> _go = new List<GameObject>();
    private Material _mat;
    private float _pos;

    public void Awake()
    {
        var shader = Resources.Load<Shader>(_path + "DemoShader");
        var tex = Resources.Load<Texture2D>(_path + "concrete");
        _mat = new Material(shader);
        _mat.mainTexture = tex;
        
        CreateMeshVariant("hq_edges_icosa");
        CreateMeshVariant("hq_edges_dodeca");
        CreateMeshVariant("hq_icosa");
        CreateMeshVariant("hq_dodeca");
        CreateMeshVariant("hq_sphere");
        CreateMeshVariant("brutal_tapered2");
    }

    public void OnDisable()
    {
        foreach (var go in _go)
        {
        }
    }

    private void CreateMeshVariant(string meshName)
    {
        var mesh = Resources.Load<Mesh>(_path + meshName);
        
        var go = new GameObject(meshName);
        go.AddComponent<MeshFilter>().sharedMesh = mesh;
        go.AddComponent<MeshRenderer>().sharedMaterial = _mat;
        go.transform.SetParent(transform);
        go.transform.localPosition = new Vector3(0, 0, _pos);
        _go.Add(go);
    }

    public void Update()
    {
        if (_prevTriggerPulse != TriggerPulse)
        {
            _pulseTime = 0;   
        }
        if (TriggerPulse > 0)
        {
            _pulseTime += Time.deltaTime;
        }
        
        for (int i = 0; i < _go.Count; i++)
        {
            _go[i].SetActive(i == whichMainRep || i == which2nd || i == which3rd);
        }
        
        _mat.SetFloat("_LocalTime", Time.time);
        _mat.SetFloat("_WarpTimeByY", WarpTimeByY);
        _mat.SetFloat("_WarpTimeByDistance", WarpTimeByDistance);
        _mat.SetFloat("_RotationY", RotationY);
        _mat.SetFloat("_RotationZ", RotationZ);
        _mat.SetFloat("_RotationSineY", RotationSineY);
        _mat.SetFloat("_RotationSineZ", RotationSineZ);
        _mat.SetFloat("_RotationSineYAmount", RotationSineYAmount);
        _mat.SetFloat("_RotationSineZAmount", RotationSineZAmount);
        _mat.SetFloat("_PulseFreq", PulseFreq);
        _mat.SetFloat("_PulseOffset", PulseOffset);
        _mat.SetFloat("_PulseSmoothness", PulseSmoothness);
        _mat.SetFloat("_PulseAmount", TriggerPulse > 0 ? PulseAmount : 0);
    }

}
