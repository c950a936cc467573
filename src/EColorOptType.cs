/// <summary>
/// Numbers three values: None 0, ColorChanged 1, IndexChanged 2.
/// </summary>
public enum EColorOptType
{
    None = 0,
    ColorChanged,
    IndexChanged,
}
