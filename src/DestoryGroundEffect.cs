using UnityEngine;

public class DestoryGroundEffect : MonoBehaviour
	{
		public float time;
		void Start()
		{
			// The object removes itself time seconds after Start. With zero, it goes at the end of
			// the current frame.
			Destroy(gameObject, time);
		}

		// Update is called once per frame
		void Update()
		{

		}
	}
