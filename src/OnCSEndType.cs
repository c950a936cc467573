/// <summary>
/// OptRequest of CG_OptOnCSEnd: 0 leaves the copy scene, 3 asks for the next step (leader).
/// </summary>
public enum OnCSEndType
{
    GetOutStep = 0,
    OptTriggerTransnmit = 1,
    OptLeave = 2,
    NextStep = 3,
}
