// Stands in for the Unity engine: coroutine and yield types (Coroutine, WaitForSeconds, WaitForEndOfFrame,
// WaitForFixedUpdate, CustomYieldInstruction, WaitUntil, AsyncOperation) the frame loop resumes.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal enum Wait { Frame, FixedUpdate, EndOfFrame }

        internal readonly MonoBehaviour m_Owner;
        internal readonly IEnumerator m_Root;
        internal readonly string m_MethodName;
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal bool m_Done;
        Wait m_Phase;
        int m_YieldFrame;
        float m_Until = float.NegativeInfinity;
        Func<bool> m_Ready;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            m_Owner = owner;
            m_Root = routine;
            m_MethodName = methodName;
            m_Stack.Push(routine);
        }

        internal void SetWait(object y)
        {
            m_YieldFrame = Time.frameCount;
            m_Until = float.NegativeInfinity;
            m_Ready = null;
            m_Phase = Wait.Frame;
            switch (y)
            {
                case WaitForSeconds w: m_Until = Time.m_Time + w.m_Seconds; break;
                case WaitForFixedUpdate _: m_Phase = Wait.FixedUpdate; break;
                case WaitForEndOfFrame _: m_Phase = Wait.EndOfFrame; break;
                case Coroutine other: m_Ready = () => other.m_Done; m_YieldFrame = -1; break;
                case AsyncOperation op: m_Ready = () => op.isDone; break;
            }
        }

        internal bool Ready(Wait phase)
        {
            if (phase != m_Phase) return false;
            if (phase == Wait.Frame && Time.frameCount <= m_YieldFrame) return false;
            if (Time.m_Time < m_Until) return false;
            return m_Ready == null || m_Ready();
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting => !m_Predicate();
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool m_Done;
        internal float m_Progress;
        Action<AsyncOperation> m_Completed;

        public bool isDone => m_Done;
        public float progress => m_Done ? 1f : m_Progress;
        public bool allowSceneActivation { get; set; } = true;

        public event Action<AsyncOperation> completed
        {
            add { if (m_Done) value(this); else m_Completed += value; }
            remove { m_Completed -= value; }
        }

        internal void Complete()
        {
            m_Progress = 1f;
            m_Done = true;
            Action<AsyncOperation> c = m_Completed;
            m_Completed = null;
            c?.Invoke(this);
        }
    }
}
