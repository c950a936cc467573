using UnityEngine;

/// <summary>
/// Logic of the merged-server sign-in panel.
/// </summary>
public class MergeSignIn : ComponentBase
{
}
