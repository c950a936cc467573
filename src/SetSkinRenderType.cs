/*
 * Stores a serialized PlayerSkinType value on its GameObject and adds no behaviour of its own.
 */
using UnityEngine;

public class SetSkinRenderType : MonoBehaviour
{
    public PlayerSkinType SkinType;
}
