/*
 * Draws the info screen with three tabs (About, Credits, Help) and redraws it on every OnGui call.
 * The static currentTab picks the caption, the description text and which tab button shows as
 * selected. Tab buttons pass the tab and an isForeignDialog flag to OnTabClick as an object array.
 * The Help tab has no plain description. It supplies DrawHelp as a custom draw delegate, which
 * lays out text and images top to bottom by passing a ref top cursor through DrawString and
 * DrawImage. DrawHelp also raises helpContentHeight once the content grows past it.
 */
using System;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;
using static Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon;
using UnityEngine;

public static class GuiMenuInstructions
    {
        /// <summary>
        /// Resets the description scroll so the screen opens scrolled to the top.
        /// </summary>
        public static void Awake()
        {
            Draw.ResetDescriptionScroll();
        }

        public static void Back()
        {
            Click.OnBackClick(null);
        }

        /// <summary>
        /// Read by OnGui, DrawButtons, GetCaption and GetDescription, and changed only by
        /// OnTabClick. Because it is static, the last chosen tab is kept between openings of the
        /// screen.
        /// </summary>
        private static Tab currentTab = Tab.Help;

        public static void OnGui()
        {
            string label = LocalizationManager.ToLocalizedString(LocalizationKey.Back);
            Draw.DrawMainTopButton(label, Back, true);

            label = LocalizationManager.ToLocalizedString(LocalizationKey.Info);
            Draw.DrawTitle(label);
            Draw.DrawMainWindow();
            Draw.DrawWindowCaption(GetCaption().ToUpper());
            // For Help, the description is null and DrawHelp fills the window, with
            // helpContentHeight as its height. Other tabs pass no delegate and a height of 0, so
            // only the localized text is shown.
            Draw.DrawDescriptionAtWindowBig(GetDescription(),
                                            currentTab == Tab.Help ? new Delegates.DelegateWithoutParameters(DrawHelp) : null,
                                            currentTab == Tab.Help ? helpContentHeight : 0);

            DrawButtons(false);
        }

		/// <summary>
		/// Only grows: DrawHelp raises it to its final cursor value, which the next OnGui call
		/// passes on. The first frame can therefore use 600 even if the help content is taller.
		/// </summary>
		private static int helpContentHeight = 600;

        public static void Update()
        {
            Draw.UpdateDescriptionSlider();
        }

        /// <summary>
        /// isForeignDialog is packed into each button's arguments so OnTabClick can also move on to
        /// the Info dialog. The last argument marks the button of the current tab as selected.
        /// </summary>
        public static void DrawButtons(bool isForeignDialog)
        {
            string label = LocalizationManager.ToLocalizedString(LocalizationKey.About);
            Draw.DrawRightButtonOnMainWindow(OnTabClick, new object[] { Tab.About, isForeignDialog }, label, true, currentTab == Tab.About);

            label = LocalizationManager.ToLocalizedString(LocalizationKey.Credits);
            // The Credits and Help buttons share the 120x63 size and top offset. They differ in
            // their left offset constant and in one boolean flag.
            Draw.DrawRightLeftButtonOnAnyWindow(OnTabClick, new object[] { Tab.Credits, isForeignDialog }, label, 120, 63,
                                                    Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom, Consts.MainWindowRightLeftCentralButtonLeftOffset,                                                    
                                                    Consts.MainWindowRightButtonTopOffset, TextAnchor.UpperCenter, false, true, true, false,
                                                    currentTab == Tab.Credits);
            
            label = LocalizationManager.ToLocalizedString(LocalizationKey.Help);
            Draw.DrawRightLeftButtonOnAnyWindow(OnTabClick, new object[] { Tab.Help, isForeignDialog }, label, 120, 63,
                                                    Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom, Consts.MainWindowRightLeftLeftButtonLeftOffset,                                                    
                                                    Consts.MainWindowRightButtonTopOffset, TextAnchor.UpperCenter, false, false, true, false,
                                                    currentTab == Tab.Help);        
            
            Draw.DrawFacebookButton(false);
            Draw.DrawSiteButton(false);
        }

        private enum Tab
        {
            About,
            Credits,
            Help
        }

        /// <summary>
        /// top is a cursor in unscaled units, starting at 10. Each DrawString or DrawImage call
        /// draws at top and, unless told not to, moves it down by the item's height plus any extra
        /// spacing.
        /// </summary>
        private static void DrawHelp()
        {
            int top = 10;
            
            string label = LocalizationManager.ToLocalizedString(LocalizationKey.HelpTitle1);
            DrawString(label, ref top, true, 10);
            
            label = LocalizationManager.ToLocalizedString(LocalizationKey.HelpText1);
            DrawString(label, ref top);

            // The leading newline is measured as part of the label's height, so it leaves a blank
            // line above each section title.
            label = "\n" + LocalizationManager.ToLocalizedString(LocalizationKey.HelpTitle3);
            DrawString(label, ref top, true, 10);
            
            label = LocalizationManager.ToLocalizedString(LocalizationKey.HelpText31);
            DrawString(label, ref top);
            
            Texture texture;
            
            if (Version.IsMobileOs)
            {                
                // Drawn with no advance, so the outer button at left 400 shares its row.
                texture = GuiMenuManager.Instance.MainMenuTextures["Objects/Missions/Textures/1 study"];
                DrawImage(texture, 20, ref top, false);
                
                // The outer button advances top by only 29 (height ignored). The inner button is
                // therefore drawn 29 right and 29 down of the outer one, then moves top by its own
                // height plus 25.
                const int spacing = 29;
                
                texture = GuiMenuManager.Instance.MainMenuTextures["Textures/ggui movie button outer"];
                DrawImage(texture, 400, ref top, false, spacing);

                texture = GuiMenuManager.Instance.MainMenuTextures["Textures/ggui movie button inner"];
                DrawImage(texture, 400 + spacing, ref top, true, 25);

                label = LocalizationManager.ToLocalizedString(LocalizationKey.HelpText32);
                DrawString(label, ref top);

                //control by accelerometer
                texture = GuiMenuManager.Instance.MainMenuTextures["Textures/ggui accelerometer"];
                DrawImage(texture, 20, ref top);

                label = "\n" + LocalizationManager.ToLocalizedString(LocalizationKey.HelpTitle4);
                DrawString(label, ref top, true, 10);
                
                label = LocalizationManager.ToLocalizedString(LocalizationKey.HelpText4);
                DrawString(label, ref top);

                // The three icons sit in one row at lefts 20, 200 and 380, drawn at 100x100. Only
                // the last advances top, and DrawImage adds the texture's own height, not the 100
                // it was drawn at.
                const int imageSize = 100;
                
                texture = GuiMenuManager.Instance.MainMenuTextures["Textures/ggui gun"];
                DrawImage(texture, 20, ref top, false, 0, imageSize, imageSize);

                texture = GuiMenuManager.Instance.MainMenuTextures["Textures/ggui rocket v1 unsel"];
                DrawImage(texture, 200, ref top, false, 0, imageSize, imageSize);
 
                texture = GuiMenuManager.Instance.MainMenuTextures["Textures/ggui rocket v2 unsel"];
                DrawImage(texture, 380, ref top, true, 0, imageSize, imageSize);
            }

            label = "\n" + LocalizationManager.ToLocalizedString(LocalizationKey.HelpTitle5);
            DrawString(label, ref top, true, 10);
            
            const int imageLabelOffset = 120;
            const int verticalImageSpacing = 30;
            const int offsetDueToTransparenty = 15;
            
            
            //menu button
            texture = GuiMenuManager.Instance.MainMenuTextures["Textures/ggui menu"];
            DrawImage(texture, 20, ref top);
            // The image has moved top by its height h. Pulling back by h - 15 puts the label 15
            // below the image's top edge. For example, starting at T, the label sits at T+15 and
            // the row ends at T+15+h+30.
            top -= (texture.height - offsetDueToTransparenty);
            
            label = LocalizationManager.ToLocalizedString(LocalizationKey.HelpText51);
            // The label does not advance top, so the next line resets the cursor relative to the
            // image instead.
            DrawString(label, ref top, false, imageLabelOffset, false);            
            
            top += texture.height + verticalImageSpacing;
            
            if (Version.IsMobileOs)
            {
                //camera button
                texture = GuiMenuManager.Instance.MainMenuTextures["Textures/ggui camera"];
                DrawImage(texture, 20, ref top);
                top -= (texture.height - offsetDueToTransparenty);                
                
                label = LocalizationManager.ToLocalizedString(LocalizationKey.HelpText52);
                DrawString(label, ref top, false, imageLabelOffset, false);                                
                
                top += texture.height + verticalImageSpacing;                
            }
            
            //parktronic
            texture = GuiMenuManager.Instance.MainMenuTextures["Textures/ggui parktronic"];
            DrawImage(texture, 20, ref top);
            // Pulled back by the full height, so this label lines up with the image's top edge,
            // and the row ends at T+h+30.
            top -= (texture.height);
            
            label = LocalizationManager.ToLocalizedString(LocalizationKey.HelpText53);
            DrawString(label, ref top, false, imageLabelOffset, false);            
            
            top += texture.height + verticalImageSpacing;
            
            //alarm
            texture = GuiMenuManager.Instance.MainMenuTextures["Textures/ggui alarm"];
            DrawImage(texture, 20, ref top);
            top -= (texture.height);            

            label = LocalizationManager.ToLocalizedString(LocalizationKey.HelpText54);
            DrawString(label, ref top, false, imageLabelOffset, false);            
            
            top += texture.height + verticalImageSpacing;
            
            texture = GuiMenuManager.Instance.MainMenuTextures["Textures/ggui max height"];
            DrawImage(texture, 20, ref top);
            top -= (texture.height);

            label = LocalizationManager.ToLocalizedString(LocalizationKey.HelpText55);
            DrawString(label, ref top, false, imageLabelOffset, false);
                        
            // No verticalImageSpacing here; the next title's leading newline supplies the gap.
            top += texture.height;
            
            //HP
            label = "\n" + LocalizationManager.ToLocalizedString(LocalizationKey.HelpTitle6);
            DrawString(label, ref top, true, 10);
            
            texture = GuiMenuManager.Instance.MainMenuTextures["Textures/ggui health"];
            DrawImage(texture, 20, ref top);
            top -= (texture.height - offsetDueToTransparenty);
            
            label = LocalizationManager.ToLocalizedString(LocalizationKey.HelpText61);
            DrawString(label, ref top, false, imageLabelOffset, false);
            
            top += texture.height + verticalImageSpacing;
            
            //timer
            texture = GuiMenuManager.Instance.MainMenuTextures["Textures/ggui timer"];
            DrawImage(texture, 20, ref top);
            top -= (texture.height - offsetDueToTransparenty);
            
            label = LocalizationManager.ToLocalizedString(LocalizationKey.HelpText62);
            DrawString(label, ref top, false, imageLabelOffset, false);            
            
            top += texture.height + verticalImageSpacing;
            
            texture = GuiMenuManager.Instance.MainMenuTextures["Textures/ggui shar"];
            DrawImage(texture, 20, ref top);
            top -= (texture.height);
            
            label = LocalizationManager.ToLocalizedString(LocalizationKey.HelpText63);
            DrawString(label, ref top, false, imageLabelOffset, false);            
            
            top += texture.height + verticalImageSpacing;
                        
            //players
            texture = GuiMenuManager.Instance.MainMenuTextures["Textures/ggui player name on"];
            DrawImage(texture, 20, ref top);
            // Two name images are stacked with a 10-unit gap between them.
            top += 10;
            
            texture = GuiMenuManager.Instance.MainMenuTextures["Textures/ggui player name"];
            DrawImage(texture, 20, ref top);
            // Steps back over both images and the gap, using the second texture's height for both.
            // The label then starts level with the first image, at left 220.
            top -= texture.height * 2 + 10;
            
            label = LocalizationManager.ToLocalizedString(LocalizationKey.HelpText64);
            DrawString(label, ref top, false, imageLabelOffset + 100, false);

            top += texture.height * 2 + 10 + verticalImageSpacing;

            texture = GuiMenuManager.Instance.MainMenuTextures["Textures/ggui player name 1"];
            DrawImage(texture, 20, ref top);
            top -= (texture.height);
            
            label = LocalizationManager.ToLocalizedString(LocalizationKey.HelpText65);
            DrawString(label, ref top, false, imageLabelOffset + 100, false);            
            
            top += texture.height;
            
            label = "\n" + LocalizationManager.ToLocalizedString(LocalizationKey.HelpTitle7);
            DrawString(label, ref top, true, 10);
            
            label = LocalizationManager.ToLocalizedString(LocalizationKey.HelpText7);
            DrawString(label, ref top);
            
            texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuIconHangar"];
            
            // Only grows the stored height. The new value takes effect on the next OnGui call.
            if (top > helpContentHeight)
            {
                helpContentHeight = top;
            }
        }

        /// <summary>
        /// A width or height of 0 means the texture's own size. The drawn size can differ, but top
        /// always advances by texture.height, plus verticalSpacing when the flag is false.
        /// </summary>
        private static void DrawImage(Texture texture, int left, ref int top, bool shouldIncreaceTopAsImageHeight = true, int verticalSpacing = 0, int width = 0, int height = 0)
        {
			Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, 
                                                       width == 0 ? texture.width : width, 
                                                       height == 0 ? texture.height : height);
            GUI.DrawTexture(rect, texture);

            top += (shouldIncreaceTopAsImageHeight ? texture.height : 0) + verticalSpacing;
        }

        private static void DrawString(string label, ref int top, bool isBold = false, int left = 0, 
                                       bool shouldIncreaceTopAsImageHeight = true, int verticalSpacing = 0)
		{			
            // The font size is set before measuring so CalcHeight uses the same font that draws
            // the label.
            FontHelper.SetFontSize(isBold ? FontSize.NormalBold : FontSize.Normal);
            GUIStyle labelStyle = StyleHelper.LabelStyle;
            
            labelStyle.normal.textColor = ColorHelper.LightBlueColor;

            const int offsetToRightBorder = 10;
            
			const int consideredWideWindowWidth = 700;
			
            // The label fills the space from left to 10 units short of a 700-unit window, e.g. 690
            // at left 0 and 470 at left 220.
            int width = (consideredWideWindowWidth - offsetToRightBorder - left);
            
            // Height is measured at the scaled width and divided back to unscaled units, truncated
            // to int, so the cursor stays in the same units as the layout constants.
            int calculatedHeight = (int)(labelStyle.CalcHeight(StyleHelper.GuiContent(label), 
                                                               width * DeviceMultipliers.SizeMultiplier) 
                                         / DeviceMultipliers.SizeMultiplier);
            
            Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, width, calculatedHeight);
            LabelHelper.GuiLabel(rect, label, labelStyle);

            top += (shouldIncreaceTopAsImageHeight ? calculatedHeight : 0) + verticalSpacing;
        }

        private static string GetCaption()
        {
            switch (currentTab)
            {
                case Tab.About:
                    return LocalizationManager.ToLocalizedString(LocalizationKey.About);

                case Tab.Credits:
                    return LocalizationManager.ToLocalizedString(LocalizationKey.Credits);

                case Tab.Help:
                    return LocalizationManager.ToLocalizedString(LocalizationKey.Help);                
            }

            // Fallback for any value outside the three handled tabs.
            return LocalizationManager.ToLocalizedString(LocalizationKey.About);
        }

        private static string GetDescription()
        {
            switch (currentTab)
            {
                case Tab.About:
                    return LocalizationManager.ToLocalizedString(LocalizationKey.AboutGameDescription);

                case Tab.Credits:
                    return LocalizationManager.ToLocalizedString(LocalizationKey.CreditsText);

                case Tab.Help:
                    // Help content is drawn by DrawHelp, so OnGui gets no text here.
                    return null;                
            }

            return LocalizationManager.ToLocalizedString(LocalizationKey.AboutGameDescription);
        }

        /// <summary>
        /// objects[0] must be a boxed Tab and objects[1] a boxed bool, or the casts throw. The
        /// scroll resets only when the tab changes, so clicking the current tab keeps its scroll
        /// position. With a foreign dialog, the click also opens the Info dialog.
        /// </summary>
        private static void OnTabClick(object[] objects)
        {
            if (currentTab != (Tab)objects[0])
            {
                Draw.ResetDescriptionScroll();
            }

            currentTab = (Tab)objects[0];
            bool isForeignDialog = (bool)objects[1];
            if (isForeignDialog)
            {
                Click.OnNextDialogClick(GameDialog.Info, 0);
            }
        }
    }
