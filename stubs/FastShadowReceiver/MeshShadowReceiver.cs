// Stand-in for the Fast Shadow Receiver plug-in's MeshShadowReceiver (not the real plug-in): the receiver object; no shadow mesh is built.
using UnityEngine;

namespace FastShadowReceiver
{
    public class MeshShadowReceiver : MonoBehaviour
    {
    }
}
