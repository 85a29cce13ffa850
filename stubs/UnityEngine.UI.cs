// Stand-in for Unity's UI (UnityEngine.UI) and its events (UnityEngine.Events); not Unity's. Nothing is drawn:
// each part keeps the state that the scripts read and set, and the host fires onClick and onValueChanged.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        readonly List<Action> calls = new List<Action>();
        public void AddListener(Action call) { calls.Add(call); }
        public void Invoke() { foreach (Action call in calls.ToArray()) call(); }
    }

    public class UnityEvent<T0>
    {
        readonly List<Action<T0>> calls = new List<Action<T0>>();
        public void AddListener(Action<T0> call) { calls.Add(call); }
        public void Invoke(T0 arg0) { foreach (Action<T0> call in calls.ToArray()) call(arg0); }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        float fill = 1;
        float fadeFrom = 1, fadeTo = 1, fadeStart, fadeDuration;
        public Sprite sprite;

        // Clamped to 0..1.
        public float fillAmount
        {
            get { return fill; }
            set { fill = Mathf.Clamp(value, 0, 1); }
        }

        public void SetNativeSize() { }

        // host-only: the alpha that CrossFadeAlpha has reached by now, in real time.
        public float alpha
        {
            get { return fadeDuration <= 0 ? fadeTo : fadeFrom + (fadeTo - fadeFrom) * Mathf.Clamp((Host.realTime - fadeStart) / fadeDuration, 0, 1); }
        }

        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            fadeFrom = this.alpha;
            fadeTo = alpha;
            fadeStart = Host.realTime;
            fadeDuration = duration;
        }
    }

    public class Slider : Behaviour
    {
        public float value;
        public UnityEvent<float> onValueChanged = new UnityEvent<float>();
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public UnityEvent onClick = new UnityEvent();
    }
}
