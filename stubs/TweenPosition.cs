// A small working replacement for NGUI's TweenPosition, which no registry serves.
using System;
using UnityEngine;

public class TweenPosition : MonoBehaviour
{
    public Vector3 from, to;
    public float duration = 1f;
    public float tweenFactor;
    private float direction;
    public void PlayForward()
    {
        direction = 1f;
    }
    public void PlayReverse()
    {
        direction = -1f;
    }
    void Update()
    {
        // Unscaled: the pause panel slides in while time is stopped.
        tweenFactor = Math.Clamp(tweenFactor + direction * Time.unscaledDeltaTime / duration, 0f, 1f);
        transform.position = new Vector3(from.x + (to.x - from.x) * tweenFactor, from.y + (to.y - from.y) * tweenFactor, from.z + (to.z - from.z) * tweenFactor);
    }
}
