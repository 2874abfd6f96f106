// Stands in for the Unity engine API: the members that src/ calls.
using System.Numerics;

namespace UnityEngine
{
    public struct Vector3(float x, float y, float z)
    {
        public float x = x, y = y, z = z;

        public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    }

    public static class Time
    {
        /// <summary>
        /// These are plain settable fields here, whereas Unity exposes them as read-only properties
        /// that the engine updates each frame.
        /// </summary>
        public static float deltaTime, time;
    }

    public class Object
    {
        public string name;
    }

    public class Shader : Object { }
    public class Texture2D : Object { }
    public class Mesh : Object { }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component { }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh;
    }

    public class MeshRenderer : Component
    {
        public Material sharedMaterial;
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.Identity;
        private Transform _parent;
        private List<Transform> _children = new();

        public int childCount => _children.Count;

        public Transform GetChild(int index) => _children[index];

        public void Rotate(Vector3 eulers) => localRotation *= Quaternion.CreateFromYawPitchRoll(eulers.y * MathF.PI / 180, eulers.x * MathF.PI / 180, eulers.z * MathF.PI / 180);

        public void SetParent(Transform parent)
        {
            _parent?._children.Remove(this);
            (_parent = parent)?._children.Add(this);
        }
    }

    public class GameObject : Object
    {
        public Transform transform;
        public bool activeSelf = true;
        private List<Component> _components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            _components.Add(component);
            return component;
        }

        public T GetComponent<T>() => _components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// This only sets the flag; in Unity, deactivating an object also deactivates its children
        /// in the hierarchy.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;
    }

    public class Material : Object
    {
        public Shader shader;
        public Texture2D mainTexture;
        private Dictionary<string, float> _floats = new();

        public Material(Shader shader) => this.shader = shader;

        public void SetFloat(string name, float value) => _floats[name] = value;

        public float GetFloat(string name) => _floats[name];

        public override string ToString() => string.Join(" ", _floats);
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object, new()
        {
            var file = new FileInfo(Path.Combine(AppContext.BaseDirectory, "Resources", path));
            // This only checks that a file with that base name exists and returns an empty object
            // carrying just that name, while Unity loads the asset's contents.
            return file.Directory.Exists && file.Directory.GetFiles(file.Name + ".*").Any() ? new T { name = file.Name } : null;
        }
    }
}
