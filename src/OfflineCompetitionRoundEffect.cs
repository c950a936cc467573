/*
 * An empty ComponentBase subclass that adds no behavior.
 */
using UnityEngine;
using Shark;
using UnityEngine.UI;

public class OfflineCompetitionRoundEffect:ComponentBase
{

}
