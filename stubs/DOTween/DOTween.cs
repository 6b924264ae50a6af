// Small working replacement for DOTween: the tweens the game calls, interpolated frame by frame
// from the current value to the end value, eased, advanced by a hidden MonoBehaviour that
// DontDestroyOnLoad keeps. Not DOTween's code.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    /// <summary>
    /// Only three eases exist here, while DOTween's Ease enum has many more; code using any other
    /// ease will not compile against this stub.
    /// </summary>
    public enum Ease { OutQuad, OutQuint, InOutElastic }

    public class Tweener
    {
        internal Object target;
        internal float duration, elapsed;
        internal Ease ease = Ease.OutQuad;
        internal Action<float> apply;
        internal TweenCallback onComplete;

        public Tweener SetEase(Ease ease) { this.ease = ease; return this; }

        public Tweener OnComplete(TweenCallback action) { onComplete = action; return this; }

        internal float Eased(float t)
        {
            switch (ease)
            {
                case Ease.OutQuint: return 1 - (float)Math.Pow(1 - t, 5);
                case Ease.InOutElastic:
                    if (t <= 0 || t >= 1) return t;
                    const double c = 2 * Math.PI / 4.5;
                    return t < 0.5f
                        ? (float)(-Math.Pow(2, 20 * t - 10) * Math.Sin((20 * t - 11.125) * c) / 2)
                        : (float)(Math.Pow(2, -20 * t + 10) * Math.Sin((20 * t - 11.125) * c) / 2 + 1);
                default: return 1 - (1 - t) * (1 - t);
            }
        }
    }

    /// <summary>The hidden behaviour that advances every tween once a frame.</summary>
    internal class TweenRunner : MonoBehaviour
    {
        static TweenRunner instance;
        readonly List<Tweener> tweens = new List<Tweener>();

        internal static Tweener Add(Object target, float duration, Action<float> apply)
        {
            if (instance == null)
            {
                var go = new GameObject("[DOTween]");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<TweenRunner>();
            }
            var tween = new Tweener { target = target, duration = duration, apply = apply };
            instance.tweens.Add(tween);
            return tween;
        }

        void Update()
        {
            foreach (Tweener tween in tweens.ToArray())
            {
                if (tween.target == null) { tweens.Remove(tween); continue; }
                tween.elapsed += Time.deltaTime;
                float t = tween.duration <= 0 ? 1 : Math.Min(1, tween.elapsed / tween.duration);
                tween.apply(tween.Eased(t));
                if (t < 1) continue;
                tweens.Remove(tween);
                tween.onComplete?.Invoke();
            }
        }
    }

    public static class ShortcutExtensions
    {
        static Tweener To(Object target, Color from, Color to, float duration, Action<Color> set) =>
            TweenRunner.Add(target, duration, t => set(from + (to - from) * t));

        static Tweener To(Object target, Vector3 from, Vector3 to, float duration, Action<Vector3> set) =>
            TweenRunner.Add(target, duration, t => set(from + (to - from) * t));

        static Color WithAlpha(Color c, float a) => new Color(c.r, c.g, c.b, a);

        public static Tweener DOColor(this Light target, Color endValue, float duration) =>
            To(target, target.color, endValue, duration, c => target.color = c);

        public static Tweener DOColor(this SpriteRenderer target, Color endValue, float duration) =>
            To(target, target.color, endValue, duration, c => target.color = c);

        public static Tweener DOColor(this Graphic target, Color endValue, float duration) =>
            To(target, target.color, endValue, duration, c => target.color = c);

        public static Tweener DOFade(this Graphic target, float endValue, float duration) =>
            target.DOColor(WithAlpha(target.color, endValue), duration);

        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration) =>
            target.DOColor(WithAlpha(target.color, endValue), duration);

        public static Tweener DOMoveY(this Transform target, float endValue, float duration) =>
            To(target, target.position, new Vector3(target.position.x, endValue, target.position.z), duration, v => target.position = v);

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration) =>
            To(target, target.localPosition, endValue, duration, v => target.localPosition = v);

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration) =>
            target.DOLocalMove(new Vector3(target.localPosition.x, endValue, target.localPosition.z), duration);

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) =>
            To(target, target.localScale, endValue, duration, v => target.localScale = v);

        public static Tweener DOScale(this Transform target, float endValue, float duration) =>
            target.DOScale(new Vector3(endValue, endValue, endValue), duration);
    }
}

namespace DG.Tweening.Core { }
