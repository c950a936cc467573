/*
 * Drives one row of the realm-level table: a name label, a background sprite, one frame sprite
 * shared by the big and small frame styles, and four particle effects. LightenEffect,
 * HalfLightenEffect and DarkenEffect each set a full combination of these parts, and the four font
 * methods set the name colour separately. SetClipRect pushes the same clip rectangle into every
 * particle renderer under the effects.
 */
using Shark;
using UnityEngine;

/// <summary>
/// 境界表格子底條
/// </summary>
public class RealmLevelTableItem : ComponentBase
{
	public UILabel m_nameLabel;
	public UISprite m_bg;
	/// <summary>
	/// 等級底框
	/// </summary>
	public UISprite m_frame;
	/// <summary>
	/// 點亮時的特效
	/// </summary>
	public GameObject m_lightenedEffect;
	/// <summary>
	/// 達成時的特效
	/// </summary>
	public GameObject m_achieveEffect;
	/// <summary>
	/// 大等級框特效
	/// </summary>
	public GameObject m_bigLevelFrameEffect;
	/// <summary>
	/// 小等級框特效
	/// </summary>
	public GameObject m_smallLevelFrameEffect;

	/// <summary>
	/// One property block is created lazily and reused for every renderer to avoid a new allocation
	/// per call.
	/// </summary>
	private MaterialPropertyBlock m_prop = null;

	public eBigLevel BigLevel { get; set; }
	public eSmallLevel SmallLevel { get; set; }
	public bool IsBig { get; set; }


	public void SetName(string name)
	{
		m_nameLabel.text = name;
	}

	/// <summary>
	/// 點亮效果
	/// </summary>
	/// <param name="isBigLighten"></param>
	public void LightenEffect(bool isBigLighten)
	{
		m_lightenedEffect.SetActive(true);
		if (isBigLighten)
		{
			ShowBigFrame(true);
		}
		else
		{
			HideOnlyBigFrame();
			HideOnlySmallFrame();
		}
		ShowAchieveEffect(true);
		// Background sprite "1" is used for the lit state; half-lit and dark rows use "2".
		m_bg.spriteName = "1";
	}

	/// <summary>
	/// 大等級點亮字體
	/// </summary>
	public void BigLevelLightenFont()
	{
		// Each font method passes an RGB colour with full alpha to SetNameFont.
		SetNameFont(new Color(0.99215686f, 0.6431373f, 0.27058825f));
	}

	/// <summary>
	/// 大等級未點亮字體
	/// </summary>
	public void BigLevelDarkFont()
	{
		SetNameFont(new Color(0.95686275f, 0.8392157f, 0.6901961f));
	}

	/// <summary>
	/// 小等級點亮字體
	/// </summary>
	public void SmallLevelLightenFont()
	{
		SetNameFont(new Color(0.99215686f, 0.84313726f, 0.4509804f));
	}

	/// <summary>
	/// 小等級未點亮字體
	/// </summary>
	public void SmallLevelDarkFont()
	{
		SetNameFont(new Color(0.93333334f, 0.90588236f, 0.8156863f));
	}

	private void SetNameFont(Color color)
	{
		// The size is fixed at 32, and ResizeHeight makes a long name grow the label's height
		// instead of being cut off.
		m_nameLabel.fontSize = 32;
		m_nameLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
		m_nameLabel.color = color;
	}

	/// <summary>
	/// 半點亮效果
	/// </summary>
	public void HalfLightenEffect()
	{
		ShowSmallFrame(true);
		m_lightenedEffect.SetActive(false);
		ShowAchieveEffect(false);
		m_bg.spriteName = "2";
	}

	/// <summary>
	/// 滅燈效果
	/// </summary>
	public void DarkenEffect()
	{
		m_lightenedEffect.SetActive(false);
		ShowAchieveEffect(false);
		HideOnlyBigFrame();
		HideOnlySmallFrame();
		m_bg.spriteName = "2";
	}

	public void ShutDownEffect()
	{
	}

	/// <summary>
	/// 大等級框
	/// </summary>
	/// <param name="isShow"></param>
	public void ShowBigFrame(bool isShow)
	{
		// Both frame styles share m_frame, so this swaps its sprite. With isShow false the frame
		// is hidden, but the small-frame effect is switched on.
		m_frame.gameObject.SetActive(isShow);
		m_frame.spriteName = "big_level_frame";
		m_bigLevelFrameEffect.SetActive(isShow);
		m_smallLevelFrameEffect.SetActive(!isShow);
	}

	public void HideOnlyBigFrame()
	{
		// Because m_frame is shared, this also hides a small frame that is showing, while leaving
		// the small-frame effect as it is.
		m_frame.gameObject.SetActive(false);
		m_bigLevelFrameEffect.SetActive(false);
	}

	public void HideOnlySmallFrame()
	{
		m_frame.gameObject.SetActive(false);
		m_smallLevelFrameEffect.SetActive(false);
	}

	/// <summary>
	/// 小等級框
	/// </summary>
	/// <param name="isShow"></param>
	public void ShowSmallFrame(bool isShow)
	{
		// The frame stays active whatever isShow is; the flag only chooses which frame effect
		// plays.
		m_frame.gameObject.SetActive(true);
		m_frame.spriteName = "small_level_frame";
		m_bigLevelFrameEffect.SetActive(!isShow);
		m_smallLevelFrameEffect.SetActive(isShow);
	}

	public void ShowAchieveEffect(bool isShow)
	{
		m_achieveEffect.SetActive(isShow);
	}

	/// <summary>
	/// 設定特效的裁切範圍
	/// </summary>
	public void SetClipRect(float fStartX, float fStartY, float fEndX, float fEndY)
	{
		SetEffectClipRect(m_lightenedEffect, fStartX, fStartY, fEndX, fEndY);
		SetEffectClipRect(m_achieveEffect, fStartX, fStartY, fEndX, fEndY);
		SetEffectClipRect(m_bigLevelFrameEffect, fStartX, fStartY, fEndX, fEndY);
		SetEffectClipRect(m_smallLevelFrameEffect, fStartX, fStartY, fEndX, fEndY);
	}

	private void SetEffectClipRect(GameObject m_objEffect, float fStartX, float fStartY, float fEndX, float fEndY)
	{
		ParticleSystem[] particles = m_objEffect.GetComponentsInChildren<ParticleSystem>();
		if (m_prop == null)
		{
			m_prop = new MaterialPropertyBlock();
		}
		foreach (ParticleSystem particle in particles)
		{
			Renderer render = particle.GetComponent<Renderer>();
			if (render == null) continue;

			// The renderer's current block is read first so values it already holds are kept, and
			// only the four clip bounds are overwritten.
			render.GetPropertyBlock(m_prop);
			m_prop.SetFloat(ShaderProp.MinX, fStartX);
			m_prop.SetFloat(ShaderProp.MinY, fStartY);
			m_prop.SetFloat(ShaderProp.MaxX, fEndX);
			m_prop.SetFloat(ShaderProp.MaxY, fEndY);
			render.SetPropertyBlock(m_prop);
		}
	}
}
