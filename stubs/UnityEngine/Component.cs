// Stand-in for UnityEngine's Component, Behaviour and MonoBehaviour (Unity is not part of this project).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject attachedObject;

        public GameObject gameObject { get { return attachedObject; } }
        public Transform transform { get { return attachedObject == null ? null : attachedObject.transform; } }

        public override string name
        {
            get { return attachedObject == null ? base.name : attachedObject.name; }
            set { if (attachedObject == null) base.name = value; else attachedObject.name = value; }
        }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public Component GetComponent(string type) { return gameObject.GetComponent(type); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return gameObject.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return gameObject.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            if (this is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                return;
            }
            DestroyComponent(true);
        }

        /// <summary>OnDisable/OnDestroy, stops coroutines and detaches from the object.</summary>
        internal void DestroyComponent(bool detach)
        {
            MonoBehaviour mb = this as MonoBehaviour;
            if (mb != null)
            {
                PlayerHost.Deactivate(mb);
                PlayerHost.coroutines.StopAll(mb);
                PlayerHost.Unregister(mb);
                if (mb.awoken) PlayerHost.SendLifecycle(mb, "OnDestroy");
            }
            destroyed = true;
            if (detach && attachedObject != null) attachedObject.components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        bool enabledValue = true;

        public bool enabled
        {
            get { return enabledValue; }
            set
            {
                if (enabledValue == value) return;
                enabledValue = value;
                MonoBehaviour mb = this as MonoBehaviour;
                if (mb == null || destroyed || gameObject == null || !gameObject.lifecycleActive) return;
                if (value) PlayerHost.Activate(mb);
                else PlayerHost.Deactivate(mb);
            }
        }

        public bool isActiveAndEnabled
        {
            get { return enabledValue && !destroyed && gameObject != null && gameObject.activeInHierarchy; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        // Lifecycle state kept by PlayerHost.
        internal bool awoken;
        internal bool onEnableSent;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (gameObject == null || !gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            return PlayerHost.coroutines.Start(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            System.Reflection.MethodInfo m = PlayerHost.FindMessage(GetType(), methodName, value);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            IEnumerator routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new object[] { value });
            if (gameObject == null || !gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            return PlayerHost.coroutines.Start(this, routine, methodName);
        }

        public void StopCoroutine(Coroutine routine) { PlayerHost.coroutines.Stop(this, routine); }
        /// <summary>
        /// StopAll also ends any InvokeRepeating, because it runs here as a coroutine. Unity's
        /// StopAllCoroutines leaves InvokeRepeating calls running.
        /// </summary>
        public void StopAllCoroutines() { PlayerHost.coroutines.StopAll(this); }

        // InvokeRepeating runs as a coroutine named "invoke:<method>", so CancelInvoke can stop it.
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            PlayerHost.coroutines.Start(this, invokeRoutine(methodName, time, repeatRate), "invoke:" + methodName);
        }

        IEnumerator invokeRoutine(string methodName, float time, float repeatRate)
        {
            yield return new WaitForSeconds(time);
            while (true)
            {
                PlayerHost.SendLifecycle(this, methodName);
                if (repeatRate < 0f) yield break;
                yield return new WaitForSeconds(repeatRate);
            }
        }

        public void CancelInvoke() { PlayerHost.coroutines.StopNamed(this, "invoke:"); }
    }
}
