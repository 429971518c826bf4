// Stand-in for UnityEngine.Events (UnityEvent and UnityAction); Unity is not part of this project. Only runtime listeners.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { listeners.Add(call); }

        public void Invoke()
        {
            foreach (UnityAction a in listeners.ToArray())
            {
                // Exceptions are logged and the remaining listeners still run, whereas Unity's
                // Invoke lets an exception propagate.
                try { a(); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }
    }

    [Serializable]
    public abstract class UnityEvent<T0> : UnityEventBase
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
        public void RemoveListener(UnityAction<T0> call) { listeners.Remove(call); }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> a in listeners.ToArray())
            {
                try { a(arg0); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }
    }
}
