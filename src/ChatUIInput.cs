using UnityEngine;

#if(UNITY_ANDROID && !UNITY_EDITOR)
using System.Runtime.InteropServices;
#endif

public class ChatUIInput : UIInput
{
	const string PLUGIN_NAME = "keyboard";
#if(UNITY_ANDROID && !UNITY_EDITOR)
	[DllImport(PLUGIN_NAME)]
	static extern void showKeyboard(string text, string placeholder, bool single_line, bool is_input);
	
	[DllImport(PLUGIN_NAME)]
	static extern void  setMsgReceiver(string name);
	
	[DllImport(PLUGIN_NAME)]
	static extern void  setInput(string text);
	
	[DllImport(PLUGIN_NAME)]
	static extern void  setSingleLine(bool single_line);
	
	[DllImport(PLUGIN_NAME)]
	static extern void  setBackgroundTransparent(bool transparent);
	
	[DllImport(PLUGIN_NAME)]
	static extern void  setCanRotate(bool bCanRotate);
    
	[DllImport(PLUGIN_NAME)]
    static extern void  setLocation(float x, float y, float width, float height, bool flip);
#endif
	bool bNeedToChange = false;
    bool bNeedToMoveUp = false;

    float startTime = 0.0f;

	protected override void OnSelect(bool isSelected)
    {
        base.OnSelect(isSelected);
        bNeedToChange = true;
        bNeedToMoveUp = isSelected;
        startTime = Time.time;
    }

    protected override void Update()
    {
        base.Update();

		if(bNeedToChange)
		{
#if(UNITY_ANDROID && !UNITY_EDITOR)
			if(bNeedToMoveUp)
			{
				if(Time.time - startTime >= 0.2f)
				{
					bNeedToChange = false;

					string text = value.Replace(LIVE_CURSOR_CHAR.ToString(), "");
					string placeHolder = ((Label == null || Label.text == null)? "": Label.text);

					showKeyboard(text, placeHolder, true, true);
				}
			}
			else
			{
				setMsgReceiver("");
                
				value = "";

				bNeedToChange = false;
			}
#endif
		}
	}
}
