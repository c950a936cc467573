/*
 * Base reward panel; subclasses override Init to show one change-job row.
 */
using Shark;
using UnityEngine;


  public class ChangeJobReward : ComponentBase
  {
    public virtual void Init(Tab_ChangeJobBase vChangeJobBase) { }
  }
