// Stand-in for the Unity Logs Viewer plug-in's ReporterMessageReceiver (not the real plug-in): the component that receives the reporter's messages; it has none to act on here.
using UnityEngine;

public class ReporterMessageReceiver : MonoBehaviour
{
}
