using UnityEngine;

public partial class MissionDescriptionTutorial
{
    /// <summary>
    /// Starts a new message: the label collapses to zero height at the message place and slides
    /// open again, and the text height is measured anew (see AnimateGUIMessageSlide).
    /// </summary>
    public static void ReinitGUIMessage(ref Rect labelRect, ref bool animateLabelSlide, ref float forceMessageHeight)
    {
        labelRect = new Rect(MessageLeft, MessageTop, MessageWidth, 0);
        animateLabelSlide = true;
        forceMessageHeight = 0;
    }
}
