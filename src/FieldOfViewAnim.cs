/*
 * Queues field-of-view tweens on the attached camera and plays them in order on one coroutine.
 * Each Play call enqueues a delay, duration and FOV. When the queue empties, the camera eases back
 * to the FOV recorded in Awake, and the component then stops and disables itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class FieldOfViewAnim : MonoBehaviour
{
    /// <summary>
    /// Restored at the end of every run and by Stop; Awake replaces the 41 with the camera's own
    /// FOV.
    /// </summary>
    private float initFov = 41;
    private Camera cam;
    public Queue<float[]> paramQueue = new Queue<float[]>();
    private bool isPlaying = false;
    public float dealy = 0;
    public float targetFov = 41;
    public float duration = 0.2f;
    public float velocity = 0;

    void Awake()
    {
        cam = GetComponent<Camera>();
        initFov = cam.fieldOfView;
    }
	
    void Start ()
    {
        
    }
	
	void Update ()
    {

    }

    public void Play(float dealy,float duration,float fov)
    {
        paramQueue.Enqueue(new[] { dealy, duration,fov });
        // Only a call made while idle starts the coroutine; later calls just add to the queue it
        // drains.
        if (!isPlaying)
        {
            StopAllCoroutines();
            // Setting targetFov to the current FOV makes the coroutine's first closeness check
            // pass, so the first entry is dequeued at once.
            targetFov = cam.fieldOfView;
            enabled = true;
            StartCoroutine(DoUpdate());
        }
    }

    public void Stop()
    {
        StopAllCoroutines();
        isPlaying = false;
        cam.fieldOfView = initFov;
        paramQueue.Clear();
        enabled = false;
    }

    public System.Collections.IEnumerator DoUpdate()
    {
        float t = 0;
        isPlaying = true;
        while (paramQueue.Count > 0)
        {
            // The next entry is taken only after the camera is within 0.1 of the current target.
            if (Mathf.Abs(cam.fieldOfView - targetFov) < 0.1)
            {
                float[] param = paramQueue.Dequeue();
                dealy = param[0];
                // Clamped so t / duration never divides by zero.
                duration = Mathf.Max(0.0001f, param[1]);
                targetFov = param[2];
            }
            if (dealy > 0)
            {
                yield return GfxLogicBrige.Instance.GetWaitForSecondsByTime(dealy);
            }
            velocity = 0;
            t = 0;
            while (Mathf.Abs(cam.fieldOfView - targetFov) > 0.1)
            {
                t += Time.deltaTime;
                // Lerp starts from the current FOV each frame with a growing factor and lands on
                // the target once t reaches duration. With duration 0.2 and deltaTime 0.05, the
                // factor goes 0.25, 0.5, 0.75, 1, so it lands on the fourth frame.
                cam.fieldOfView = Mathf.Lerp(cam.fieldOfView, targetFov, t / duration);
                yield return GfxLogicBrige.Instance.GetWaitForEndOfFrame();
            }
        }
        isPlaying = false;
        velocity = 0;
        // Eases back to initFov using the last entry's duration.
        targetFov = initFov;
        t = 0;
        while (Mathf.Abs(cam.fieldOfView - targetFov) > 0.1)
        {
            t += Time.deltaTime;
            cam.fieldOfView = Mathf.Lerp(cam.fieldOfView, targetFov, t / duration);
            yield return GfxLogicBrige.Instance.GetWaitForEndOfFrame();
        }
        // Stop snaps to initFov, clears the queue and disables this component.
        Stop();
    }
}
