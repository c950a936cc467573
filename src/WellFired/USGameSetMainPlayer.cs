/*
 * Rebuilds the affected object as a copy of the main player's model. It picks the model under a
 * "MountPlayer" node if one exists and otherwise the player's own "Model" child. It clones that
 * model, moves the clone's children under the affected object and sets the whole hierarchy to
 * layer 19. It then broadcasts the list of animation state names together with itself. A listener
 * can load clips and pass them back through OnLoadAnimation, which swaps them into the cached
 * Animation component.
 */
using UnityEngine;
using System.Collections.Generic;

namespace WellFired
{
	[USequencerFriendlyName("SetMainPlayer")]
	[USequencerEvent("Game/SetMainPlayer")]
	[USequencerEventHideDuration]
	public class USGameSetMainPlayer : USEventBase
	{
		private Animation m_Animation;
		private Animation m_WingAnimation;
		
		private bool ShowCurEquipWing = false;
		private bool bSetWing = false;
		public bool IsSetWing{get{return bSetWing;}set{bSetWing = value;}}
		public bool IsShowCurEquipWing{get{return ShowCurEquipWing;}set{ShowCurEquipWing = value;}}
		public GameObject wingObj;
		
		public override void FireEvent ()
		{
			if(AffectedObject){
				Transform from = null;
				// Searches the whole player hierarchy, including the root, for a transform named
				// "MountPlayer".
				Transform check = GetTransform(GfxLogicBrige.Instance.GoMainPlayer.transform, "MountPlayer");
				
				if (check != null)
				{
					from = check.transform.Find("Model");
				}
				else
				{
					from = GfxLogicBrige.Instance.GoMainPlayer.transform.Find("Model");
				}
					
				if(from){
					// Object.Destroy is deferred, so the old children stay until the end of the
					// frame while the new ones are added next to them.
					foreach(Transform child in AffectedObject.transform){
						GameObject.Destroy(child.gameObject);
					}
					// The model is cloned so that the player's own model is left untouched. Only
					// the clone's children are kept.
					GameObject cloneFrom = GameObject.Instantiate(from.gameObject) as GameObject;
					cloneFrom.transform.localPosition = AffectedObject.transform.localPosition;
					cloneFrom.transform.localRotation = AffectedObject.transform.localRotation;
					cloneFrom.transform.localScale = AffectedObject.transform.localScale;
					AffectedObject.layer = 19;
					while(cloneFrom.transform.childCount > 0){
						// Reparenting removes child 0 from the clone, so the loop ends once all of
						// its children have been moved. Setting parent keeps each child's world
						// pose.
						cloneFrom.transform.GetChild(0).parent = AffectedObject.transform;
					}
					ChangeLayers(AffectedObject, 19);
					// Only the empty clone root remains at this point.
					GameObject.Destroy(cloneFrom);
					
					// Assumes the moved model brought an Animation component. The state names
					// gathered here tell the listener which clips it can load.
					m_Animation = AffectedObject.GetComponent<Animation>();
					List<string> animNames = new List<string>();
					foreach(AnimationState state in m_Animation){
						animNames.Add(state.name);
					}
					GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_USSetMainPlayer, AffectedObject, animNames, this);
				}
			}
		}
		
		/// <summary>
		/// Returns the first match in GetComponentsInChildren order, which starts with check itself
		/// and skips inactive objects. Returns null when nothing matches.
		/// </summary>
		private Transform GetTransform(Transform check, string name)
		{
			Transform[] allChilds = check.GetComponentsInChildren<Transform>();
			for (int i = 0; i < allChilds.Length; i++)
			{
				if (allChilds[i].name == name)
				{
					return allChilds[i];
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Removing by name first means a freshly loaded clip replaces the old one instead of being
		/// added beside it. Only the clip argument is used.
		/// </summary>
		public void OnLoadAnimation(string animName, AnimationClip curAnimClip, int animId, bool bFirstTime = false, string path = null)
		{
			if(curAnimClip != null)
			{
				m_Animation.RemoveClip(curAnimClip.name);
				m_Animation.AddClip(curAnimClip, curAnimClip.name);
			}
		}
		
		/// <summary>
		/// Recursively sets the layer on go and on every descendant.
		/// </summary>
		public static void ChangeLayers(GameObject go, int layer){
			go.layer = layer;
			foreach(Transform child in go.transform){
				ChangeLayers(child.gameObject, layer);
			}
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
