/*
 * Runs a routine on its owner through a wrapper that passes on each yielded value. The wrapper
 * starts in the constructor. After Stop, it ends at its next resume without stepping the inner
 * routine again.
 */
using System.Collections;
using UnityEngine;

namespace TelraTia.Extensions
{
    /// <summary>
    /// A coroutine that can be stopped.
    /// </summary>
    public class StoppableCoroutine
    {
        private bool m_Stopped;

        public StoppableCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            owner.StartCoroutine(Run(routine));
        }

        public void Stop()
        {
            m_Stopped = true;
        }

        private IEnumerator Run(IEnumerator routine)
        {
            while (!m_Stopped && routine.MoveNext())
            {
                yield return routine.Current;
            }
        }
    }
}
