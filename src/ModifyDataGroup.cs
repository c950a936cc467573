/*
 * Serializable named group holding a float and a ModifyData array.
 */
using UnityEngine;

[System.Serializable]
public class ModifyDataGroup
{
    public string name;
    public float value;
    public ModifyData[] modifys;
}
