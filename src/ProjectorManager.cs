/*
 * Drives one projected shadow: an orthographic camera renders chosen layers into a 512x512 render
 * texture, and the projector's material samples that texture as _ShadowTex. The Level setter and
 * the parameterless ResetProjectorConfig rebuild the culling mask, texture, size, pose and
 * material values. LateUpdate then keeps the rig at a fixed offset from the target and keeps the
 * mesh receiver under it. The GameObject overload and ChangeCamPos switch to fixed-pose mode,
 * which disables the receiver and stops the following; ResetCamera leaves that mode. bInited gates
 * ShowShadow and ResetShadowPos, and DeleteShadow clears it.
 */
using UnityEngine;

public class ProjectorManager : MonoBehaviour
{
	/// <summary>
	/// Assigned in Awake, and the object is kept across scene loads.
	/// </summary>
	public static ProjectorManager Instance = null;
	public Camera m_Camera = null;
	public Projector m_Projector = null;
	public FastShadowReceiver.MeshShadowReceiver m_Receiver = null;
	public float m_Distance = 20f;
	public float m_OffSetY = 1.5f;

	private RenderTexture m_Texture = null;
	private Material m_Material = null;
	private Color m_ShadowColor = Color.black;
	private float m_Alpha = 1f;
	/// <summary>
	/// Orthographic sizes for the mounted, blood-awakened and normal states, chosen by the resets
	/// and by ChangeSize.
	/// </summary>
	private float m_RideSize = 10;
	private float m_BloodSize = 6;
	private float m_NormalSize = 3;
	public float m_RotateX = 60f;
	private float m_RotateY = 0f;
	private Transform mTran;
	private GameObject m_Target = null;

	/// <summary>
	/// Becomes true only after a reset passes its null checks; Awake and DeleteShadow clear it.
	/// </summary>
	private bool bInited = true;
	/// <summary>
	/// Unit vector from the target toward the rig. It stays Vector3.back until a reset or
	/// ResetCamera derives it from the rig's rotation.
	/// </summary>
	private Vector3 m_Direction = Vector3.back;

    public GameObject Target
    {
        get
        {
            return m_Target;
        }
        set
        {
            m_Target = value;
        }
    }
    private int m_Level = 0;
    public int Level
    {
        get
        {
            return m_Level;
        }
        // Every assignment rebuilds the setup at once; a level below 1 leaves the shadow hidden.
        set
        {
            m_Level = value;
            ResetProjectorConfig();
        }
    }

    /// <summary>
    /// True in fixed-pose mode. LateUpdate stops following while it is set.
    /// </summary>
    private bool bShowFakeObjShadow;

    /// <summary>
    /// Stored by the GameObject overload and restored by ResetShadowPos; zero means no pose was
    /// stored.
    /// </summary>
    private Vector3 m_ShowPos = Vector3.zero;

	/// <summary>
	/// Overrides the inspector values of rotation and distance. The level is written to the field
	/// directly, so the setter's reset does not run here.
	/// </summary>
	void Awake()
	{
		Instance = this;
		DontDestroyOnLoad( gameObject );
		mTran = transform;
		HideShadow();
		bInited = false;
		m_RotateX = 60;
		m_Distance = 20;
        m_Level = GfxPlayerPrefsData.SettingShadow;
	}

    private Transform mReceiverTran;
    void LateUpdate()
    {
        // Cached lazily, so m_Receiver must be assigned before the first frame.
        if(null == mReceiverTran)
        {
            mReceiverTran = m_Receiver.transform;
        }

	    if(m_Target == null)
        {
            return;
        }

	    if (bShowFakeObjShadow)
	    {
	        return;
	    }

	    Transform t = m_Target.transform;
        Vector3 pos = t.position + new Vector3(0, m_OffSetY, 0);
        // With the defaults (rotation 60,0, distance 20, offset 1.5) and the target at the origin,
        // m_Direction is (0,0.866,-0.5), so the rig sits at (0,18.82,-10).
        this.mTran.position = pos + m_Direction * m_Distance;

	    // In the sky the receiver is switched off. Otherwise it is placed 0.1 above the target and
	    // takes the target's rotation.
	    if (GfxLogicBrige.Instance.IsInSky())
	    {
            if(m_Receiver.gameObject.activeInHierarchy)
            {
                m_Receiver.gameObject.SetActive(false);
            }
	    }
	    else
	    {
            if (!m_Receiver.gameObject.activeInHierarchy)
            {
                m_Receiver.gameObject.SetActive(true);
            }

            mReceiverTran.position = t.position + Vector3.up * 0.1f;
            mReceiverTran.eulerAngles = t.eulerAngles;
        }
    }


	void FixedUpdate()
	{
        if (m_Target == null)
        {
            return;
        }
        // Rebinds the texture every physics step while a target exists; m_Material must already be
        // set by a reset.
        m_Material.SetTexture("_ShadowTex",m_Texture);
	}

	/// <summary>
	/// Only stores the angles; they take effect at the next parameterless reset or through
	/// ResetCamera.
	/// </summary>
	public void SetRotation(float rotaX,float rotaY)
	{
		m_RotateX = rotaX;
		m_RotateY = rotaY;
	}

    /// <summary>
    /// Runs only when CurSceneId is 0 or 2. It enters fixed-pose mode before checking the level, so
    /// at level 0 the target is still set and following stays off.
    /// </summary>
    public void ResetProjectorConfig(GameObject createRole)
    {
        if (GfxLogicBrige.Instance.CurSceneId != 0 && GfxLogicBrige.Instance.CurSceneId != 2)
            return;

        Transform target0 = createRole.transform;
        if (target0 == null)
            return;

        m_Receiver.gameObject.SetActive(false);
        bShowFakeObjShadow = true;

        m_Target = target0.gameObject;
        int shadowLv = m_Level;
        // Deactivates first; ShowShadow at the end reactivates only if bInited was set.
        HideShadow();
        if (shadowLv < 1)
        {
            return;
        }

        if (m_Camera == null)
        {
            return;
        }
        if (m_Projector == null)
        {
            return;
        }
        if (m_Projector.material == null)
        {
            return;
        }
        bInited = true;

        //deal with quality
        if (shadowLv == 1)
        {
            m_Camera.cullingMask = BitOperator.SetBitFlag(0, LayerMask.NameToLayer("MainPlayer"), true);
        }
        else if (shadowLv == 2)
        {
            int value = 0;
            value = BitOperator.SetBitFlag(value, LayerMask.NameToLayer("MainPlayer"), true);
            value = BitOperator.SetBitFlag(value, LayerMask.NameToLayer("LogicObj"), true);
            value = BitOperator.SetBitFlag(value, LayerMask.NameToLayer("Npc"), true);
            m_Camera.cullingMask = value;
        }
        m_ShadowColor = Color.black;

        m_Alpha = 0.5f;
        // The previous texture is released, so each reset ends with a new 512x512 ARGB32 texture
        // without a depth buffer.
        if (m_Texture != null)
        {
            m_Texture.Release();
            m_Texture = null;
        }
        if (m_Texture == null)
        {
            m_Texture = new RenderTexture(512, 512, 0, RenderTextureFormat.ARGB32);
            m_Texture.wrapMode = TextureWrapMode.Clamp;
            m_Texture.filterMode = FilterMode.Bilinear;
            m_Texture.anisoLevel = 0;
        }

        m_Camera.targetTexture = m_Texture;
        m_Camera.orthographic = true;
        m_Camera.orthographicSize = 3;
        m_Projector.orthographic = true;
        m_Projector.orthographicSize = 3;


        // Fixed pose with size 3, saved in m_ShowPos for ResetShadowPos.
        gameObject.transform.position = new Vector3(3, 16, -23);
        m_ShowPos = gameObject.transform.position;
        gameObject.transform.rotation = Quaternion.Euler(30.97f, -7.28f, 1.4f);
        if (m_Material == null)
        {
            m_Material = m_Projector.material;                
        }

        // Unit vector from the target to the rig, passed to the shader as _Direction.
        Vector3 d = (transform.position - m_Target.transform.position).normalized;

        m_Material.SetTexture("_ShadowTex", m_Texture);
        m_Material.SetColor("_Color", m_ShadowColor);
        m_Material.SetFloat("_Alpha", m_Alpha);
        m_Material.SetVector("_Direction", d);

        ShowShadow();
    }

	/// <summary>
	/// Has no scene check. It leaves fixed-pose mode and turns the receiver on before the null
	/// checks, so both happen even if a later check returns early.
	/// </summary>
	public void ResetProjectorConfig()
	{
        int shadowLv = m_Level;
		HideShadow();

		if (shadowLv < 1)
		{
			return;
		}

        if(!m_Receiver.gameObject.activeSelf)
        {
            m_Receiver.gameObject.SetActive(true);
        }
        bShowFakeObjShadow = false;

		if(m_Camera == null)
		{			
			return;
		}
		if(m_Projector == null)
		{			
			return;
		}
		if(m_Projector.material == null)
		{
			return;
		}
		if(GfxLogicBrige.Instance.GoMainPlayer == null)
		{
			return;
		}
		bInited = true;


		//deal with quality
		if(shadowLv == 1)
		{			
			m_Camera.cullingMask = BitOperator.SetBitFlag(0, LayerMask.NameToLayer("MainPlayer"), true);
		}
		else if(shadowLv == 2)
		{
			int value = 0;
			value = BitOperator.SetBitFlag(value, LayerMask.NameToLayer("MainPlayer"), true);
            value = BitOperator.SetBitFlag(value, LayerMask.NameToLayer("LogicObj"), true);
            value = BitOperator.SetBitFlag(value, LayerMask.NameToLayer("Npc"), true);
            m_Camera.cullingMask = value;
		}
        m_ShadowColor = Color.black;

		m_Alpha = 0.5f;
		if(m_Texture != null)
		{
			m_Texture.Release();
			m_Texture = null;
		}
		if(m_Texture == null)
		{
            m_Texture = new RenderTexture(512, 512, 0, RenderTextureFormat.ARGB32);
			m_Texture.wrapMode = TextureWrapMode.Clamp;
			m_Texture.filterMode = FilterMode.Bilinear;
			m_Texture.anisoLevel = 0;
		}

		// Normal gives 3 and mounted gives 10; the blood size is used only by ChangeSize.
		float curSize = m_NormalSize;
		if(GfxLogicBrige.Instance.IsMount())
		{
			curSize = m_RideSize;
		}

		m_Camera.targetTexture = m_Texture;
		m_Camera.orthographic = true;
		m_Camera.orthographicSize = curSize;
		m_Projector.orthographic = true;
		m_Projector.orthographicSize = curSize;
		
		m_Target = GfxLogicBrige.Instance.GoMainPlayer;
        // Angles come from SetRotation. The direction is read back from the rotation, so the rig
        // looks toward the target.
        gameObject.transform.rotation = Quaternion.Euler(m_RotateX, m_RotateY, 0);
        m_Direction = -gameObject.transform.forward.normalized;
        Vector3 pos = m_Target.transform.position + new Vector3(0, m_OffSetY, 0);
        gameObject.transform.position = pos + m_Direction * m_Distance;

		if(m_Material == null)
		{
			m_Material = m_Projector.material;			
		}

		Vector3 d = (transform.position - GfxLogicBrige.Instance.GoMainPlayer.transform.position).normalized;

		m_Material.SetTexture("_ShadowTex",m_Texture);
		m_Material.SetColor("_Color",m_ShadowColor);
		m_Material.SetFloat("_Alpha",m_Alpha);
		m_Material.SetVector("_Direction",d);

		ShowShadow();
	}
	
	/// <summary>
	/// Blood awaken is checked after mount, so it wins: mounted and awakened gives 6.
	/// </summary>
	public void ChangeSize()
	{
		float curSize = m_NormalSize;
		if(GfxLogicBrige.Instance.IsMount())
		{
			curSize = m_RideSize;
		}
		if(GfxLogicBrige.Instance.IsBloodAwaken())
		{
			curSize = m_BloodSize;
		}

		m_Camera.orthographicSize = curSize;
		m_Projector.orthographicSize = curSize;
	}

    public void ChangeSize( int size )
    {
        m_Camera.orthographicSize = size;
        m_Projector.orthographicSize = size;
    }

    public bool ShowFakeObjShadow()
    {
        return bShowFakeObjShadow;
    }

    /// <summary>
    /// Acts only in fixed-pose mode. It returns to following with the given angles and alpha 0.5,
    /// but it keeps the existing texture and culling mask.
    /// </summary>
    public void ResetCamera(float fRotateX, float fRotateY)
    {
        if (!bShowFakeObjShadow)
        { 
            return;
        }
        bShowFakeObjShadow = false;
        m_Receiver.gameObject.SetActive(true);
        m_Alpha = 0.5f;

        float curSize = m_NormalSize;
        if (GfxLogicBrige.Instance.IsMount())
        {
            curSize = m_RideSize;
        }

        m_RotateX = fRotateX;
        m_RotateY = fRotateY;
        gameObject.transform.rotation = Quaternion.Euler(m_RotateX, m_RotateY, 0);
        m_Direction = -gameObject.transform.forward.normalized;
        if (m_Target != null)
        {
            Vector3 pos = m_Target.transform.position + new Vector3(0, m_OffSetY, 0);
            gameObject.transform.position = pos + m_Direction * m_Distance;
        }

        m_Camera.orthographicSize = curSize;
        m_Projector.orthographicSize = curSize;
        if (m_Material == null)
        {
            m_Material = m_Projector.material;
        }
        if (m_Material != null)
        {
            m_Material.SetFloat("_Alpha", m_Alpha);
        }
    }

    /// <summary>
    /// Fixed height 1014 and fixed X and Z rotations; only the position offsets, the Y angle and
    /// the size vary. Alpha becomes 0.7.
    /// </summary>
    public void ChangeCamPos(float fCamSize,float fCamXOffset,float fCamZOffset,float fCamYRota)
    {
        m_Receiver.gameObject.SetActive(false);
        bShowFakeObjShadow = true;
        m_Alpha = 0.7f;

        gameObject.transform.position = new Vector3(fCamXOffset, 1014, fCamZOffset);
        gameObject.transform.rotation = Quaternion.Euler(51, fCamYRota, -142);

        m_Camera.orthographicSize = fCamSize;
        m_Projector.orthographicSize = fCamSize;
        if (m_Material == null)
        {
            m_Material = m_Projector.material;
        }
        if (m_Material != null)
        {
            m_Material.SetFloat("_Alpha", m_Alpha);
        }
    }

	/// <summary>
	/// An inactive object gets no LateUpdate or FixedUpdate calls, so this also stops following.
	/// </summary>
	public void HideShadow()
	{
		gameObject.SetActive(false);
	}

	public void ShowShadow()
	{
		if(!bInited)
		{
			return;
		}
		gameObject.SetActive(true);
	}

    public void ResetShadowPos()
    {
        if (!bInited)
        {
            return;
        }
        if (m_ShowPos != Vector3.zero)
        {
            gameObject.transform.position = m_ShowPos;
        }
    }

	/// <summary>
	/// Keeps the object active and moves it far away instead.
	/// </summary>
	public void HideShadowByMove()
	{
		gameObject.transform.position = new Vector3(5000, 5000, 0);
	}

	/// <summary>
	/// After this, ShowShadow does nothing until a reset passes its checks again.
	/// </summary>
	public void DeleteShadow()
	{
		HideShadow();
		if(m_Texture != null)
		{
			m_Texture.Release();
			m_Texture = null;
		}
		m_Target = null;
		bInited = false;
	}
}
