/*
 * Object kept across scene loads that forwards each OnGUI call to GuiMenuLoadingLevel.
 */
using Irrelevant.Assets.Scripts.Utils;
using UnityEngine;

public class CommonGuiObject : UnityBehaviour, IGui
{
    public void OnGUI()
    {
	    GuiMenuLoadingLevel.OnGui();
    }

    protected override void Awake()
	{
		DontDestroyOnLoad(this);
	}
}
