/*
 * Turns a click into a C# event: the private OnClick, reachable only by message name, calls
 * InvokeButtonClickEvent, which raises ButtonClickEvent with this component as sender and does
 * nothing when no one is subscribed.
 */
using System;
using UnityEngine;

public class ButtonBehavior : MonoBehaviour {
  public delegate void ButtonClickEventHandler(object sender, System.EventArgs eventArgs);

  public event ButtonClickEventHandler ButtonClickEvent;

  public void InvokeButtonClickEvent(System.EventArgs eventArgs) {
    ButtonClickEventHandler buttonClickEventHandler = ButtonClickEvent;
    if (buttonClickEventHandler != null)
      buttonClickEventHandler(this, eventArgs);
  }

  void OnClick() {
    InvokeButtonClickEvent(new EventArgs());
  }
}
