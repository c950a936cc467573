// Stand-in for NGUI's UISlider (not the real plug-in)
using UnityEngine;

public class UISlider : UIProgressBar
{}
