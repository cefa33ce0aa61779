// Stand-in for the Unity 4 engine's legacy Animation: the art is missing, so each clip is a blank
// placeholder one second long, made on first use.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum PlayMode
	{
		StopSameLayer,
		StopAll
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1;
		public float normalizedTime;
		public float length = 1;
		internal bool playing;
	}

	public class Animation : Behaviour, IEnumerable
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name] {
			get {
				if (!states.ContainsKey(name))
					states[name] = new AnimationState { name = name };
				return states[name];
			}
		}

		public IEnumerator GetEnumerator()
		{
			return states.Values.GetEnumerator();
		}

		public bool IsPlaying(string name)
		{
			return states.ContainsKey(name) && states[name].playing;
		}

		public void Play(string name)
		{
			CrossFade(name, 0);
		}

		public void CrossFade(string name, float fadeLength, PlayMode mode = PlayMode.StopSameLayer)
		{
			foreach (AnimationState state in states.Values)
				state.playing = false;
			this[name].playing = true;
		}

		public void Blend(string name, float targetWeight, float fadeLength)
		{
			this[name].playing = true;
		}

		/// <summary>A playing clip stops, rewound, when it passes 0 or 1.</summary>
		internal void Advance(float deltaTime)
		{
			foreach (AnimationState state in states.Values.Where(state => state.playing)) {
				state.normalizedTime += state.speed * deltaTime / state.length;
				if (state.normalizedTime > 1 || state.normalizedTime < 0) {
					state.playing = false;
					state.normalizedTime = 0;
				}
			}
		}
	}
}
