/*
 * Keeps this object's UISprite sized to ajustWidget plus fixed borders. It sets the size once in
 * Start, then again in FixedUpdate whenever the target size changes. Without a UISprite, it does
 * nothing.
 */
using UnityEngine;

public class AdjustSprite : MonoBehaviour
{
	public UIWidget ajustWidget;
	public int borderX;
	public int borderY;
	
	UISprite m_Sprite;
	/// <summary>
	/// Last size written. FixedUpdate compares against it, so the sprite is only resized on change.
	/// For example, a widget 100 wide with borderX 10 gives 110.
	/// </summary>
	int m_nCachedWidth;
	int m_nCachedHeight;
	
	// Use this for initialization
	void Start () 
	{
		m_Sprite = this.GetComponent<UISprite>();
		if(m_Sprite)
		{
			m_Sprite.width = ajustWidget.width + borderX;
			m_Sprite.height = ajustWidget.height + borderY;
			m_nCachedWidth = m_Sprite.width;
			m_nCachedHeight = m_Sprite.height;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void FixedUpdate()
	{
		if(m_Sprite)
		{
			if(m_nCachedWidth != ajustWidget.width + borderX || m_nCachedHeight != ajustWidget.height + borderY)
			{
				m_Sprite.width = ajustWidget.width + borderX;
				m_Sprite.height = ajustWidget.height + borderY;
				m_nCachedWidth = m_Sprite.width;
				m_nCachedHeight = m_Sprite.height;
			}
		}
	}
}
