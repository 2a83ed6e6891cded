// Stand-in for the Unity engine, which hosts this code and cannot run here:
// only the members that the trigger system calls, doing the plainest work that lets it run.
using System.Collections;


namespace UnityEngine
{
    public class Coroutine
    {
    }

    public class MonoBehaviour
    {
        /// <summary>
        /// Runs the coroutine through to its end at once, every step whatever it yields.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
            }
            return new Coroutine();
        }
    }

    public class GameObject
    {
        public GameObject(string name)
        {
        }

        /// <summary>
        /// Unlike Unity, the new component is not attached to this object.
        /// </summary>
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            return new T();
        }
    }
}
