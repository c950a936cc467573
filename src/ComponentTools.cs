/*
 * Clears a Transform's children along with their registered components. For each child, last to
 * first so indices stay valid, it gathers every component the factory holds for that child and its
 * descendants, active or not, and hands each to rootComp.RemoveChildComponent, which unregisters
 * and disposes it; rootComp must therefore be initialised. The child object is then destroyed.
 */
using UnityEngine;
using System.Collections.Generic;



public static class ComponentTools
{
    public static void DestroyChildrenComponents(Transform t, ComponentBase rootComp)
    {
        bool playing = Application.isPlaying;

        for (int i = t.childCount - 1; i >= 0; --i)
        {
            Transform tchild = t.GetChild(i);

            // Every component registered on tchild or below, active or not. The factory keys them
            // by their own type name, so a lookup by ComponentBase would find none.
            List<ComponentBase> coms = new List<ComponentBase>();
            foreach (Transform tr in tchild.GetComponentsInChildren<Transform>(true))
            {
                Dictionary<string, ComponentBase> dic = null;
                if (ComponentFactory.allShowComponents.TryGetValue(tr.gameObject.GetInstanceID(), out dic))
                    coms.AddRange(dic.Values);
            }
            if (coms != null)
            {
                for (int j = 0; j < coms.Count; j++)
                {
                    ComponentBase com = coms[j];
                    if (com != null)
                    {
                        rootComp.RemoveChildComponent(com);
                    }
                }
            }
            coms = null;

            if (tchild.gameObject == null)
                return;

			// Destroy only takes effect at frame end, so in play mode the child is detached first
			// to leave the hierarchy at once; in edit mode DestroyImmediate is used.
			if( playing ){
				tchild.parent = null;
				Object.Destroy(tchild.gameObject);
			}
			else
                Object.DestroyImmediate(tchild.gameObject);
        }
    }


}
