/*
 * Drives a GameObject's position and rotation from the Animator's root motion, copying them onto
 * the transform each time the Animator reports movement.
 */
using UnityEngine;

namespace WellFired
{
	[ExecuteInEditMode]
	public class AnimationTimelineController : MonoBehaviour 
	{
		private Animator animator;
		/// <summary>
		/// Looks up the Animator on first use and caches it; it looks it up again if the cached one
		/// has been destroyed.
		/// </summary>
		private Animator Animator
		{
			get 
			{
				if(animator == null)
					animator = GetComponent<Animator>();
				return animator;
			}
		}

		private USTimelineAnimation animationTimeline;
		public USTimelineAnimation AnimationTimeline
		{
			private get 
			{
				return animationTimeline;
			}
			set
			{
				animationTimeline = value;
			}
		}
		
		/// <summary>
		/// Having this callback makes Unity hand root motion to the script, so without these copies
		/// the object would not move.
		/// </summary>
		void OnAnimatorMove()
		{
			transform.position = Animator.rootPosition;
			transform.rotation = Animator.rootRotation;
		}
	}
}
