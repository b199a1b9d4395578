// Stand-in for Unity's Coroutine: a started routine, run by Host after each Update.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public sealed class Coroutine {
		internal MonoBehaviour owner;
		internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal bool done;
		internal int frame;

		// May it go on now: never in the frame it yielded.
		internal bool Ready() {
			return frame < Time.frameCount;
		}

		// Runs to the next yield: a nested IEnumerator (CustomYieldInstruction too) runs inside it.
		internal void Advance() {
			while (stack.Count > 0) {
				IEnumerator routine = stack.Peek();
				bool more;
				try {
					more = routine.MoveNext();
				} catch (System.Exception e) {
					Host.Report(e, owner.GetType().Name + "." + routine.GetType().Name);
					stack.Clear();
					break;
				}
				if (!more) {
					stack.Pop();
				} else if (routine.Current is IEnumerator) {
					stack.Push((IEnumerator)routine.Current);
				} else {
					frame = Time.frameCount;
					return;
				}
			}
			done = true;
		}
	}
}
