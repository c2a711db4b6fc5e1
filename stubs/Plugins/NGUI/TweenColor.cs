// Stands in for NGUI's TweenColor: while enabled it moves the colour of the widget on its object from
// `from` to `to` and back (ping-pong) over `duration` seconds, as the prefabs that pulse use it.
using UnityEngine;

public class TweenColor : MonoBehaviour
{
    public Color from = Color.white;

    public Color to = Color.white;

    public float duration = 1f;

    private float elapsed;

    protected void OnEnable()
    {
        elapsed = 0f;
    }

    protected void Update()
    {
        var widget = GetComponent<UIWidget>();
        if (widget == null || duration <= 0f)
        {
            return;
        }
        elapsed += Time.deltaTime;
        var phase = (elapsed / duration) % 2f;
        widget.color = Color.Lerp(from, to, phase > 1f ? 2f - phase : phase);
    }
}
