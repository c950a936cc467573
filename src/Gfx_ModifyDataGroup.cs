/*
 * Serializable named set of Gfx_ModifyData entries that share one value, edited as a 0–1 slider
 * and defaulting to 0.5.
 */
using System;
using UnityEngine;

[Serializable]
public class Gfx_ModifyDataGroup {
	public string name;
	public Gfx_ModifyData[] modifys;
	[Range(0.0f, 1.0f)]
	public float value = 0.5f;
}
