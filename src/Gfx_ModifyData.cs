/*
 * Serializable entry pairing a GameObject with a modify type, start position, up and down ranges
 * and a curve.
 */
using System;
using UnityEngine;

[Serializable]
public class Gfx_ModifyData {
	
	public GameObject name;
    public Gfx_ModifyType type;
	public float initialPos;
	public float upRange;
	public float downRange;
	public AnimationCurve curve;
}
