// Replaces the VR Samples' VRCameraFade: fades the camera to and from black through its image's alpha.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace VRStandardAssets.Utils {
    /// <summary>
    /// Moves the image's alpha linearly toward a target on each Update, raising OnFadeComplete on
    /// arrival; m_FadeInOnSceneLoad is ignored here, unlike the VR Samples class.
    /// </summary>
    public class VRCameraFade : MonoBehaviour {
        public event Action OnFadeComplete;

        public Image m_FadeImage;
        public float m_FadeDuration;
        public bool m_FadeInOnSceneLoad;
        public bool m_FadeInOnStart;

        private bool m_IsFading;
        private float m_FromAlpha;
        private float m_ToAlpha;
        private float m_Duration;
        private float m_Elapsed;

        private void Start() {
            if (m_FadeInOnStart) {
                SetAlpha(1f);
                Fade(0f, m_FadeDuration);
            }
        }

        public void FadeOut(float duration) {
            Fade(1f, duration);
        }

        private void Fade(float toAlpha, float duration) {
            m_FromAlpha = m_FadeImage.color.a;
            m_ToAlpha = toAlpha;
            m_Duration = duration;
            m_Elapsed = 0f;
            m_IsFading = true;
        }

        private void Update() {
            if (!m_IsFading) {
                return;
            }
            m_Elapsed += Time.deltaTime;
            float progress = Math.Min(1f, m_Elapsed / m_Duration);
            SetAlpha(m_FromAlpha + (m_ToAlpha - m_FromAlpha) * progress);
            if (progress < 1f) {
                return;
            }
            m_IsFading = false;
            if (OnFadeComplete != null) {
                OnFadeComplete();
            }
        }

        private void SetAlpha(float alpha) {
            Color color = m_FadeImage.color;
            color.a = alpha;
            m_FadeImage.color = color;
        }
    }
}
