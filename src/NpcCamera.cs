/*
 * Holds only inspector settings for an NPC dialogue camera move: curve, distances, time, two
 * angles.
 */
using UnityEngine;

public class NpcCamera : MonoBehaviour {

    public AnimationCurve curve;
    [Header("NPC对话镜头动画参数")]
    public float aniDis = 2f;
    public float aniTime = 0.5f;
    public float deltaDis = 0.45f;
    public Vector3 modelCamAngle = new Vector3(-5f, 0f, 0f);
    public Vector3 mainCamAngle = new Vector3(5f, 0f, 0f);
}
