/*
 * Orbit camera that holds eye at a set distance and angle from the look point, which follows
 * target or lookTarget. The angle setters limit pitch and wrap yaw, then rebuild the cached
 * offset. Update places eye at look plus that offset and aims the camera a little above look. In
 * the editor, gizmo drawing resets the view from originRotation; in play mode it reads the scroll
 * wheel and right-mouse drag.
 */
using UnityEngine;

public class RpgCamera : BaseStoryCamera 
{
    public float zoomSpeed = 1;
    float _angleY = 0;
    float _angleX = 0;
    public float angleY
    {
        get
		{ 
			return _angleY;
		}
		set
		{
			// Pitch is clamped to -85..85, so 100 becomes 85.
			_angleY = Mathf.Min(85, Mathf.Max(value, -85));
			UpdateCamera();
		}
    }
    public float angleX
    {
        get
		{ 
			return _angleX;
		}
		set
		{
			// C# % keeps the sign, so 370 gives 10 and -370 gives -10.
			_angleX = value % 360;
			UpdateCamera();
		}
    }

    /// <summary>
    /// 让摄像机指向固定角度
    /// </summary>
    protected override void UpdateCamera()
    {
        if (eye == null|| look == null)
            return;

        Quaternion rot = Quaternion.Euler(
				-this._angleY, 
				this._angleX + 180, 
				0);

        // At angles 0,0 the offset points along -Z, behind the look point; dist is read only here,
        // so a change to dist shows up once an angle is set again.
        vecOffset = rot.normalized * Vector3.forward * dist;
    }

    Vector3 vecOffset;
    void Awake()
    {
        this.Init();

		angleY = originRotation.y;
		angleX = originRotation.x;
    }

    void Update()
    {
		if(eye == null || look == null)
			return;

        if(target != null) look.position = target.transform.position;
		if(eyeTarget != null) eye.position = eyeTarget.position;
		// Applied after target, so lookTarget wins when both are set.
		if(lookTarget != null) look.position = lookTarget.position;

		if(eyeTarget == null) eye.position = look.position + vecOffset + Vector3.up*offsetHight + Vector3.up*0.1f;
		cam.transform.LookAt(look.position + Vector3.up * offsetHight);
    }


    // 改变摄像机的角度为初始值
    void OnDrawGizmos()
    {
		if(!this.enabled) return;

        if (!Application.isPlaying)
        {
            if(look == null)
            {
                this.Init();
            }

            this.minDist = Mathf.Clamp(minDist, 0, maxDist);

            this.dist = maxDist;
			this.angleY = originRotation.y;
			this.angleX = originRotation.x;

			originRotation.y = _angleY;
			originRotation.x = _angleX;

            Update();
        }
        else
        {
            float wheel = Input.GetAxis("Mouse ScrollWheel");
            if(wheel != 0f)
            {
                // Wheel up shrinks dist by zoomSpeed; the angle setters below then rebuild the
                // offset with the new dist.
                dist -= wheel > 0f ? zoomSpeed : -zoomSpeed;
            }

            if(Input.GetMouseButton(1))
			{
				originRotation.y -= Input.GetAxis("Mouse Y");
				originRotation.x += Input.GetAxis("Mouse X") * 2;
			}    

			angleY = originRotation.y;
			angleX = originRotation.x;

			originRotation.y = _angleY;
			originRotation.x = _angleX;
        }
    }
}
