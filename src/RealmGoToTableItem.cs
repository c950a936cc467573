/*
 * Opens the UI whose ID is held in Type when GoToBtnOnClick runs, passing no callback.
 */
using Shark;

/// <summary>
/// 境界表格前往按鈕
/// </summary>
public class RealmGoToTableItem : ComponentBase
{
	/// <summary>
	/// 要打開的界面
	/// </summary>
	public int Type { get; set; }

	public void GoToBtnOnClick()
	{
		UIManager.ShowUI(Type, null);
	}

	public enum eType
	{
		SKILL_LEVEL_UP = 0,
		WING_LEVEL_UP = 1,
		CARD_LIGHTEN = 2,
		ROLE_LEVEL_UP = 3,
	}
}
