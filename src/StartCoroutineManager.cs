/*
 * Exposes a MonoBehaviour through the static inst so that code without one can start, stop and
 * repeat-invoke coroutines on it. inst is null until Awake runs, and the last instance to wake
 * replaces any earlier one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StartCoroutineManager : MonoBehaviour  {
	public static StartCoroutineManager inst = null;
	void Awake () {
		inst = this;
	}

	public Coroutine ProcessFun(IEnumerator ifun )
	{
		return StartCoroutine (ifun);
	}
	public bool RemoveCoroute(IEnumerator it)
	{
		if (it == null)
			return false;

        StopCoroutine(it);
		return true;
	}

	public void StopFun(IEnumerator ifun )
	{
        StopCoroutine (ifun);
    }

    public void StopCor(Coroutine cor)
    {
        StopCoroutine(cor);
    }

	public void ProcessInvoke(string s,float f1,float f2)
	{
		InvokeRepeating (s, f1, f2);
	}

    public void StopAllMyCoroutines()
    {
        StopAllCoroutines();
    }
}
