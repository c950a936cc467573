/*
 * Animates a full-screen blur. UpdateImageEffect raises m_fSampleStrength toward m_fStrengthMax
 * while the inherited m_bSwitch is set, can hold it there for a timed period and then clear the
 * switch, and lowers it back to zero, where IsPlaying is cleared. RenderImage reads that strength
 * each frame. At zero it copies the image unchanged. Otherwise it blurs a 256x256 copy with shader
 * pass 0 and composites that over the source with pass 1.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Shark
{
    [ExecuteInEditMode]
    public class CenterBlur : ImageEffectBase
    {
        public float m_fSampleDist = 0.17f;
        [Range(0.0f, 10.0f)]
        public float m_fSampleStrength = 0.0f;
        /// <summary>
        /// Target for the ramp-up. The increment is not clamped, so the strength can end a frame
        /// slightly above this value.
        /// </summary>
        private float m_fStrengthMax = 0.8f;
        /// <summary>
        /// Last values sent to the material. Because this starts at 0 and RenderImage only gets
        /// here with a positive strength, the first blurred frame always uploads both uniforms.
        /// </summary>
        private float tempSampleStrength = 0.0f;
        private float tempSampleDist = 0.5f;
        private float tempDuartion = 0.0f;
        private float m_fBlurSpeed = 10.0f;
        /// <summary>
        /// Hold time in seconds at full strength. The value -1 turns the timer off, so this class
        /// never clears m_bSwitch by itself.
        /// </summary>
        private float m_fDuartion = -1f;

        void Awake()
        {

        }

        /// <summary>
        /// Entries 1 to 4 are read after the base call, so a non-null list needs at least five
        /// entries or indexing throws ArgumentOutOfRangeException.
        /// </summary>
        protected override void OnInitParams(List<float> paramList)
        {
            base.OnInitParams(paramList);

            if (paramList != null)
            {
                m_fSampleDist = paramList[1];
                m_fStrengthMax = paramList[2];
                m_fBlurSpeed = paramList[3];
                m_fDuartion = paramList[4];
            }
        }

        public override void RenderImage(RenderTexture source, RenderTexture destination)
        {
            if (m_fSampleStrength > 0)
            {
                if (tempSampleStrength != m_fSampleStrength || tempSampleDist != m_fSampleDist)
                {
                    material.SetFloat("_fSampleDist", m_fSampleDist);
                    material.SetFloat("_fSampleStrength", m_fSampleStrength);

                    tempSampleStrength = m_fSampleStrength;
                    tempSampleDist = m_fSampleDist;
                }
                BufferRenderImage(source, destination);
            }
            else
            {
                Graphics.Blit(source, destination);
            }
        }

        void BufferRenderImage(RenderTexture sourceTexture, RenderTexture destTexture)
        {
            // The blur is always computed at a fixed 256x256, whatever the screen size.
            int rtW = 256;
            int rtH = 256;
            RenderTexture buffer = RenderTexture.GetTemporary(rtW, rtH, 0, RenderTextureFormat.ARGBHalf);
            buffer.filterMode = FilterMode.Bilinear;
            Graphics.Blit(sourceTexture, buffer);

            RenderTexture buffer2 = RenderTexture.GetTemporary(rtW, rtH, 0, RenderTextureFormat.ARGBHalf);
            buffer2.filterMode = FilterMode.Bilinear;
            Graphics.Blit(buffer, buffer2, material, 0);
            material.SetTexture("_BlurTex", buffer2);
            // Both buffers are released only after this composite, because pass 1 samples buffer2
            // through _BlurTex.
            Graphics.Blit(sourceTexture, destTexture, material, 1);
            RenderTexture.ReleaseTemporary(buffer);
            RenderTexture.ReleaseTemporary(buffer2);
        }

        public override void UpdateImageEffect()
        {
            base.UpdateImageEffect();

            if (m_bSwitch == true)
            {
                if (m_fSampleStrength < m_fStrengthMax)
                {
                    // Example: with speed 10 and a 0.02 s frame, the strength rises 0.2 per frame
                    // and reaches the default 0.8 in about four frames.
                    m_fSampleStrength += Time.deltaTime * m_fBlurSpeed;
                }
                else if (m_fDuartion != -1)
                {
                    // The hold timer runs only once the maximum is reached. It resets to 0 when it
                    // expires, ready for the next activation.
                    tempDuartion += Time.deltaTime;

                    if (tempDuartion >= m_fDuartion)
                    {
                        tempDuartion = 0;
                        m_bSwitch = false;
                    }
                }
            }
            else
            {
                if (m_fSampleStrength > 0)
                {
                    m_fSampleStrength -= Time.deltaTime * m_fBlurSpeed;
                    // Clamping to exactly 0 sends RenderImage down its pass-through branch.
                    if (m_fSampleStrength < 0)
                    {
                        m_fSampleStrength = 0;
                        IsPlaying = false;
                    }
                }
            }
        }
    }
}
