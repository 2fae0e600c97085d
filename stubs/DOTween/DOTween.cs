// Small working replacement for DG.Tweening (DOTween), with what the scripts call: a tween moves its value
// over game time, frame by frame, from the value at its start to the end value, which it reaches exactly,
// then calls OnComplete. A zero duration applies at once. Tweens run from a hidden "[DOTween]" object's
// Update, as DOTween's own runner does.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease { Linear }

    public enum RotateMode { Fast }

    public class Tween
    {
        internal Object target;
        internal float duration, elapsed;
        internal Action<float> apply;
        internal TweenCallback onComplete;
        internal bool done;

        /// <summary>Moves the tween on; false once it has ended.</summary>
        internal bool Advance(float deltaTime)
        {
            if (done) return false;
            if (!target) { done = true; return false; }
            elapsed += deltaTime;
            // Progress is elapsed time over duration with no curve, so every tween moves linearly,
            // even one that never calls SetEase; DOTween itself eases with OutQuad by default.
            if (elapsed < duration) { apply(elapsed / duration); return true; }
            Complete();
            return false;
        }

        internal void Complete()
        {
            done = true;
            apply(1f);
            if (onComplete != null) onComplete();
        }
    }

    public class Tweener : Tween { }

    public static class TweenSettingsExtensions
    {
        /// <summary>Linear is the only ease the scripts use; every tween here moves linearly.</summary>
        public static T SetEase<T>(this T tween, Ease ease) where T : Tween { return tween; }
        public static T OnComplete<T>(this T tween, TweenCallback action) where T : Tween
        {
            tween.onComplete = action;
            return tween;
        }
    }

    public class TweenRunner : MonoBehaviour
    {
        internal static TweenRunner runner;
        internal static List<Tween> tweens = new List<Tween>();

        internal static Tweener Start(Object target, float duration, Action<float> apply)
        {
            var tween = new Tweener { target = target, duration = duration, apply = apply };
            if (duration <= 0f)
            {
                // applied at once; its OnComplete, set after this call, comes on the next frame
                apply(1f);
                tween.apply = t => { };
            }
            if (!runner)
            {
                var go = new GameObject("[DOTween]");
                DontDestroyOnLoad(go);
                runner = go.AddComponent<TweenRunner>();
                tweens = new List<Tween>();
            }
            tweens.Add(tween);
            return tween;
        }

        void Update()
        {
            foreach (var tween in tweens.ToArray())
                if (!tween.Advance(Time.deltaTime)) tweens.Remove(tween);
        }

        void OnDestroy() { tweens = new List<Tween>(); }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOFade(this Graphic target, float endValue, float duration)
        {
            float from = target.color.a;
            return TweenRunner.Start(target, duration, t => { var c = target.color; c.a = Mathf.Lerp(from, endValue, t); target.color = c; });
        }

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            float from = target.alpha;
            return TweenRunner.Start(target, duration, t => target.alpha = Mathf.Lerp(from, endValue, t));
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            float from = target.localPosition.x;
            return TweenRunner.Start(target, duration, t => { var p = target.localPosition; p.x = Mathf.Lerp(from, endValue, t); target.localPosition = p; });
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration)
        {
            float from = target.localPosition.y;
            return TweenRunner.Start(target, duration, t => { var p = target.localPosition; p.y = Mathf.Lerp(from, endValue, t); target.localPosition = p; });
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            var from = target.position;
            return TweenRunner.Start(target, duration, t => target.position = t >= 1f ? endValue : Vector3.Lerp(from, endValue, t));
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            var from = target.rotation;
            var to = Quaternion.Euler(endValue);
            return TweenRunner.Start(target, duration, t => target.rotation = t >= 1f ? to : Quaternion.Slerp(from, to, t));
        }

        public static Tweener DOScaleZ(this Transform target, float endValue, float duration)
        {
            float from = target.localScale.z;
            return TweenRunner.Start(target, duration, t => { var s = target.localScale; s.z = Mathf.Lerp(from, endValue, t); target.localScale = s; });
        }
    }
}
