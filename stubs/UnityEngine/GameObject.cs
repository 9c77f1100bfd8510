// Stands in for Unity's GameObject and Transform: a scene of named objects with components, found by
// path; Awake runs when a component is added to an active object or the object is first set active.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal List<MonoBehaviour> components = new List<MonoBehaviour>();
        internal string name;
        private bool activeSelf = true;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform(this);
            scene.Add(this);
        }

        internal bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public static GameObject Find(string name)
        {
            return scene.FirstOrDefault(go => go.activeInHierarchy && go.HasPath(name));
        }

        private bool HasPath(string path)
        {
            int slash = path.LastIndexOf('/');
            if (slash < 0)
            {
                return name == path;
            }
            return path.Substring(slash + 1) == name && transform.parent != null && transform.parent.gameObject.HasPath(path.Substring(0, slash));
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            Wake(component);
            return component;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            // Wakes only this object's own components, whereas Unity's SetActive(true) also runs
            // Awake on components of children that become active.
            components.ToList().ForEach(Wake);
        }

        private void Wake(MonoBehaviour component)
        {
            if (activeInHierarchy && !component.awake)
            {
                component.awake = true;
                component.Send("Awake");
            }
        }
    }

    public class Transform
    {
        internal Transform parent;
        private List<Transform> children = new List<Transform>();

        internal Transform(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }

        public GameObject gameObject { get; }

        public string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform parent)
        {
            // Leaves the transform in any earlier parent's children list, whereas Unity's
            // SetParent moves it out.
            this.parent = parent;
            parent.children.Add(this);
        }
    }
}
