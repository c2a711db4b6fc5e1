// Part of the engine stand-in: MonoBehaviour, the base of scripts: messages, Invoke and coroutines.
using System.Collections;
using UnityEngine.Internal;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, enableSent;

        public bool useGUILayout { get; set; } = true;

        public static void print(object message) { Debug.Log(message); }

        public void Invoke(string methodName, float time) { Invoker.Add(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { Invoker.Add(this, methodName, time, repeatRate); }
        public void CancelInvoke() { Invoker.Cancel(this, null); }
        public void CancelInvoke(string methodName) { Invoker.Cancel(this, methodName); }
        public bool IsInvoking() { return Invoker.IsInvoking(this, null); }
        public bool IsInvoking(string methodName) { return Invoker.IsInvoking(this, methodName); }

        public Coroutine StartCoroutine(IEnumerator routine) { return CoroutineRunner.Start(this, routine, null); }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var routine = MessageTable.CallForEnumerator(this, methodName, value);
            return routine == null ? null : CoroutineRunner.Start(this, routine, methodName);
        }
        public void StopCoroutine(string methodName) { CoroutineRunner.Stop(this, c => c.methodName == methodName); }
        public void StopCoroutine(IEnumerator routine) { CoroutineRunner.Stop(this, c => c.root == routine); }
        public void StopCoroutine(Coroutine routine) { CoroutineRunner.Stop(this, c => c == routine); }
        public void StopAllCoroutines() { CoroutineRunner.Stop(this, c => true); }
    }
}
