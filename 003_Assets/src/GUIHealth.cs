/*
 * Tints the attached GUIText's material dark grey at 80% alpha and stores that component in text.
 */
using UnityEngine;

public class GUIHealth : MonoBehaviour
{
    public GUIText text;

    private void Start()
    {
        guiText.material.color = new Color(0.2f, 0.2f, 0.2f, 0.8f);
        text = GetComponent<GUIText>();
    }
}
