/*
 * Listens for clicks on the child named "Button" and passes this component's helicopter id to the
 * assigned video GUI.
 */
using UnityEngine;

public class GuiTournamentVideoRating : MonoBehaviour {

    public int HelicoperId;
    public GuiTournamentVideo VideoGui;

	void Start () {
        ButtonBehavior button = transform.FindChild("Button").GetComponent<ButtonBehavior>();
        button.ButtonClickEvent += new ButtonBehavior.ButtonClickEventHandler(OnButtonClickEvent);
    }

    void OnButtonClickEvent(object sender, System.EventArgs eventargs)
    {
        // With no VideoGui assigned, clicks are ignored.
        if (VideoGui != null)
        {
            VideoGui.OnHelicopterClick(HelicoperId);
        }
    }
}
