// Stand-in for Unity's coroutine types: YieldInstruction, WaitForSeconds and Coroutine (a started routine, run by Host after each Update).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction {
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction {
		internal MonoBehaviour owner;
		internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal bool done;
		internal object wait;
		internal float until;
		internal int frame;

		// May it go on now: never in the frame it yielded; then after a frame, the seconds, or the awaited coroutine.
		internal bool Ready() {
			if (frame >= Time.frameCount) {
				return false;
			}
			if (wait is WaitForSeconds) {
				return Time.time >= until;
			}
			return !(wait is Coroutine) || ((Coroutine)wait).done;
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
					wait = routine.Current;
					frame = Time.frameCount;
					until = wait is WaitForSeconds ? Time.time + ((WaitForSeconds)wait).seconds : 0;
					return;
				}
			}
			done = true;
			Host.Finished(this);
		}
	}
}
