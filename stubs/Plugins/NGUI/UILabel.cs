// Stands in for NGUI's UILabel: a line or lines of text in a font. Its localScale is the font size; its
// printed size (relativeSize, in units of the font size) is counted from the text, a character half as
// wide as high. DefaultScale, the scale the label woke with, is this game's addition to its NGUI copy.
using UnityEngine;

public class UILabel : UIWidget
{
    private string labelText = string.Empty;

    public UIFont font { get; set; }

    public string text
    {
        get { return labelText; }
        set { labelText = value ?? string.Empty; }
    }

    public Vector3 DefaultScale { get; private set; }

    public Vector2 relativeSize
    {
        get
        {
            if (labelText.Length == 0)
            {
                return Vector2.zero;
            }
            var lines = labelText.Split('\n');
            var widest = 0;
            foreach (var line in lines)
            {
                widest = Mathf.Max(widest, line.Length);
            }
            return new Vector2(widest * 0.5f, lines.Length);
        }
    }

    protected override Vector2 RelativeSize
    {
        get { return relativeSize; }
    }

    protected override string RecordedText
    {
        get { return labelText; }
    }

    protected void Awake()
    {
        DefaultScale = transform.localScale;
    }

    protected override void OnGUI()
    {
        if (labelText.Length > 0)
        {
            base.OnGUI();
        }
    }
}
