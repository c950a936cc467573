/*
 * Binds one projector to its camera. On Start it takes the projector from this object and the
 * camera from the first child when they are unassigned. It then renders the camera into a new
 * 512x512 texture that the projector's material reads as _ShadowTex.
 */
using UnityEngine;

public class SetProjector : MonoBehaviour {

    public Projector m_Projector = null;
    public Camera m_Camera = null;

    private Material m_Material = null;
    private RenderTexture m_Texture = null;
	// Use this for initialization
	void Start () {
		if(m_Projector == null)
		{
			m_Projector = GetComponent<Projector>();		
		}
		if(m_Camera == null)
		{
			m_Camera = transform.GetChild(0).GetComponent<Camera>();		
		}
		ResetProjectorConfig();
	}

	/// <summary>
	/// Returns early if the camera, projector or material is missing. On each call it releases the
	/// old texture and creates a new one.
	/// </summary>
	public void ResetProjectorConfig()
	{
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
		m_Camera.targetTexture = m_Texture;
		
		if(m_Material == null)
		{
			m_Material = m_Projector.material;
		}
		m_Material.SetTexture("_ShadowTex",m_Texture);
	}
}
