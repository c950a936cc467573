/*
 * Lets a timeline hand wing handling to a listener. When fired it broadcasts itself, and the
 * listener reads the enable flag and the two configured objects. It can then call ChangeParent to
 * rebuild a hierarchy from a copy of another, and ChangeAnim to reload every clip on an Animation
 * component. Loaded clips come back through OnLoadAnimation and are swapped into the Animation
 * component that ChangeAnim cached.
 */
using UnityEngine;

namespace WellFired
{
	//删除翅膀
	[USequencerFriendlyName("SetWing")]
	[USequencerEvent("Game/SetWing")]
	[USequencerEventHideDuration]
	public class USGameSetWing : USEventBase
	{
		[SerializeField] 
		private bool enable = true;
		[SerializeField] 
		private GameObject parentObj;
		[SerializeField] 
		private GameObject dummyObj;
		private Animation vAnimation;
		
		public bool IsEnable (){
			return enable;
		}
		
		public GameObject GetParentObj ()
		{
			return parentObj;
		}
		
		public GameObject GetDummyObj ()
		{
			return dummyObj;
		}
		
		public override void FireEvent ()
		{
			if(AffectedObject){
				// Sends only this instance; all actual work is left to the listener.
				GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_USSetWing, this);
			}
		}
		
		public void ChangeAnim (GameObject animObj, string animPath){
			vAnimation = animObj.GetComponent<Animation>();
			// The array is sized by the clip count and then filled from the states in enumeration
			// order.
			string[] animations = new string[vAnimation.GetClipCount()];
			int index = 0;
			foreach(AnimationState state in vAnimation){
				animations[index++] = state.name;
			}
			foreach (string animName in animations)
			{
				// For example, animPath "A/Wing" and clip "idle" give the load path "A/Wing/idle";
				// each clip is queued as a separate task.
				string path = animPath + "/" + animName;
				GfxLogicBrige.Instance.ABManager.AddLoadTask(new AnimationLoadTask(path, new AnimationLoadTask.OnAnimationLoad(OnLoadAnimation), animName, -1, this.gameObject)); 
			}
		}
		
		/// <summary>
		/// Relies on ChangeAnim having set vAnimation first. A clip with the same name is removed
		/// before the new one is added.
		/// </summary>
		public void OnLoadAnimation(string animName, AnimationClip curAnimClip, int animId, bool bFirstTime = false, string path = null)
		{
			if(curAnimClip != null)
			{
				vAnimation.RemoveClip(curAnimClip.name);
				vAnimation.AddClip(curAnimClip, curAnimClip.name);
			}
		}
		
		//OldParent用来替换
		//NewParent是被删除的
		public void ChangeParent (Transform newParent, Transform oldParent)
		{
			// Walks backwards so indices stay valid while removing. Detaching first takes each
			// child out of the hierarchy at once, because Destroy only runs at the end of the
			// frame.
			for(int i = newParent.childCount - 1; i >= 0; i--){
				Transform child = newParent.GetChild(i);
				child.parent = null;
				GameObject.Destroy(child.gameObject);
			}
			// oldParent is cloned, so its own children stay in place and newParent gets copies.
			GameObject cloneOldParent = GameObject.Instantiate(oldParent.gameObject) as GameObject;
			while(cloneOldParent.transform.childCount > 0){
				cloneOldParent.transform.GetChild(0).parent = newParent.gameObject.transform;
			}
			GameObject.Destroy(cloneOldParent);
			// newParent then takes oldParent's place under the same parent, with a matching local
			// pose.
			newParent.parent = oldParent.parent;
			newParent.localPosition = oldParent.localPosition;
			newParent.localRotation = oldParent.localRotation;
			newParent.localScale = oldParent.localScale;
		}
		
		
		public override void ProcessEvent (float deltaTime)
		{
		}
		public override void EndEvent ()
		{
			UndoEvent();
		}
		
		public override void StopEvent ()
		{
			UndoEvent();
		}
		
		public override void UndoEvent ()
		{
			
		}
	}
}
