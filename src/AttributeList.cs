/*
 * Holds public lists of objects, UI widgets, numbers, fonts, curves and animator controllers, all
 * initialized to null in code. It has no logic of its own.
 */
using System.Collections.Generic;
using UnityEngine;

public class AttributeList : MonoBehaviour
{
	public List<GameObject> m_lstGameObj = null;
	public List<UILabel> m_lstLabel = null;
	public List<UISprite> m_lstSprite = null;
	public List<UITexture> m_lstTexture = null;
	public List<UIButton> m_lstUIButton = null;
	public List<int> m_lstIntValue = null;
	public List<float> m_lstFloatValue = null;
	public List<Font> m_lstFont = null;
	public List<AnimationCurve> m_lstAnimCurve = null;
	public List<RuntimeAnimatorController> m_AnimaControl = null;
}
