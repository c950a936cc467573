using System.Collections.Generic;
using UnityEngine;

namespace WellFired
{
	/// <summary>
	/// Afterimage trail of the object it is on: every interval seconds it records where the object
	/// was (position and rotation), and each afterimage fades out over lifeTime seconds. Nothing is
	/// drawn here; the afterimages are kept for the renderer.
	/// </summary>
	public class Ghost : MonoBehaviour
	{
		public float interval = 0.1f;
		public float lifeTime = 0.5f;

		public struct GhostImage
		{
			public Vector3 position;
			public Quaternion rotation;
			public float bornTime;
		}

		private List<GhostImage> m_Images = new List<GhostImage>();
		private float m_fLastTime = -1f;

		public List<GhostImage> Images { get { return m_Images; } }

		void Update()
		{
			float now = Time.time;
			for (int i = m_Images.Count - 1; i >= 0; i--)
			{
				if (now - m_Images[i].bornTime >= lifeTime)
				{
					m_Images.RemoveAt(i);
				}
			}
			if (m_fLastTime < 0 || now - m_fLastTime >= interval)
			{
				GhostImage image = new GhostImage();
				image.position = transform.position;
				image.rotation = transform.rotation;
				image.bornTime = now;
				m_Images.Add(image);
				m_fLastTime = now;
			}
		}

		void OnDestroy()
		{
			m_Images.Clear();
		}
	}
}
