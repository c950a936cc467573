/*
 * Stores a settable user GUID string on its game object, with no other state.
 */
using UnityEngine;

public class TeamerPointData : ComponentBase
{
    public string UserGuid { get; set; }
}
