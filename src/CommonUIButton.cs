/// <summary>Slots of a common view's AttributeList button list.</summary>
public enum CommonUIButton
{
    RIGHT_DOWN_BUTTON = 0,
}
