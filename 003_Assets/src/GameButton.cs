/*
 * Sets isTouch while the attached GUITexture is pressed by the left mouse button or any touch. It
 * is cleared at the start of every frame, so it holds only during frames with contact.
 */
using UnityEngine;

public class GameButton : MonoBehaviour
{
    public bool isTouch;
    private GUITexture gui;

    private void Start()
    {
        isTouch = false;
        gui = GetComponent<GUITexture>();
    }

    private void Update()
    {
        isTouch = false;
        if (Input.GetMouseButton(0) && gui.HitTest(Input.mousePosition))
        {
            isTouch = true;
        }
        int touchCount = Input.touchCount;
        for (int i = 0; i < touchCount; i++)
        {
            Touch touch = Input.GetTouch(i);
            if (gui.HitTest(touch.position))
            {
                isTouch = true;
            }
        }
    }
}
