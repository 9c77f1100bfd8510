// Stands in for Unity's MonoBehaviour: named coroutines timed by WaitForSeconds, and StepFrame, the
// host's frame step, which resumes the coroutines that are due and calls Update on active objects.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        private static float time;
        private static List<Coroutine> coroutines = new List<Coroutine>();
        internal GameObject gameObject;
        internal bool awake;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public void StartCoroutine(string methodName)
        {
            Resume(new Coroutine { owner = this, name = methodName, routine = (IEnumerator)Send(methodName) });
        }

        public void StopCoroutine(string methodName)
        {
            coroutines.RemoveAll(c => c.owner == this && c.name == methodName);
        }

        public static void StepFrame(float seconds)
        {
            time += seconds;
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.resumeAt <= time && coroutines.Remove(c))
                {
                    Resume(c);
                }
            }
            foreach (GameObject go in GameObject.scene.ToArray())
            {
                if (go.activeInHierarchy)
                {
                    go.components.ForEach(component => component.Send("Update"));
                }
            }
        }

        private static void Resume(Coroutine c)
        {
            if (c.routine.MoveNext())
            {
                // Any yielded value other than WaitForSeconds throws here, while Unity also
                // accepts null, which waits one frame.
                c.resumeAt = time + ((WaitForSeconds)c.routine.Current).seconds;
                coroutines.Add(c);
            }
        }

        internal object Send(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return method == null ? null : method.Invoke(this, null);
        }

        private class Coroutine
        {
            public MonoBehaviour owner;
            public string name;
            public IEnumerator routine;
            public float resumeAt;
        }
    }
}
