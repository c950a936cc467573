// Stand-in for the DynamicBone plug-in's DynamicBone component (not the real plug-in): the component and its save flag; no bones are simulated.
using UnityEngine;

public class DynamicBone : MonoBehaviour
{
    public bool m_SaveGame;
}
