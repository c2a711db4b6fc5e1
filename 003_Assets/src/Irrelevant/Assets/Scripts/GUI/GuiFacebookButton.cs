/*
 * Wraps a Facebook button and its ring image, tracking whether they are active, shown and pressed,
 * and tints them each frame while a screen post is in progress.
 */
using UnityEngine;

namespace Irrelevant.Assets.Scripts.GUI
{
    internal class GuiFacebookButton
    {
        private GuiButton buttonFacebook;
        private GuiImage buttonFacebookRing;

        private bool isActive;
        private bool enabled = true;
        
        public bool IsFacebookPressed
        {
            get
            {
                // Presses are ignored while a post is already running.
                return isActive && buttonFacebook.IsPressed && !FacebookBinding.IsPostingScreenOnFacebook;
            }
        }

        public bool Visible
        {
            get { return isActive && enabled && !Profile.ProfileData.HideFacebook; }
            set 
            { 
                // While the button is inactive, the setter ignores every call; otherwise the
                // profile's HideFacebook setting turns any request to show into false.
                if (isActive)
                {
                    if(Profile.ProfileData.HideFacebook)
                        value = false;
                    
                    if (enabled != value)
                    {
                        enabled = value;
                        buttonFacebook.Visible = value;
                        buttonFacebookRing.Visible = value;
                    }
                }
            }
        }
        
        public void Init()
        {
        }

        public void Update()
        {
            if (isActive && enabled)
            {
                if (FacebookBinding.IsPostingScreenOnFacebook)
                {
                    buttonFacebook.SetTextureColor(new Color(0.5f, 0.5f, 0.5f, 0.1f));
                    // The whole color is multiplied by 0.5, so RGB becomes 0.25 and alpha swings
                    // between 0 and 1 about every 0.84 seconds: sin 0 gives 0.5 and sin 1 gives 1.
                    buttonFacebookRing.SetTextureColor(new Color(0.5f, 0.5f, 0.5f, (Mathf.Sin(Time.time * 7.5f) + 1.0f)) * 0.5f);
                }
                else
                {
                    buttonFacebook.SetTextureColor(new Color(0.5f, 0.5f, 0.5f, 0.5f));
                    buttonFacebookRing.SetTextureColor(new Color(0.5f, 0.5f, 0.5f, 0.5f));
                }
            }
        }
    }
}
