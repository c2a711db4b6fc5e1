/*
 * Shows short timed messages stacked downward from the top center of the screen, in one of two
 * modes fixed by the constructor. The single-argument constructor builds three fixed label pairs
 * and keeps message text, timer and color in parallel lists, refilling the labels after each
 * change. The two-argument constructor selects text mode, where GuiText objects are created on
 * demand and later reused. AddMessage inserts a message, and Update, called every frame, counts
 * down the timers and hides or drops expired messages.
 */
using System.Collections.Generic;
using Irrelevant.Assets.Scripts.GUI;
using Irrelevant.Assets.Scripts.GUI.Elements;
using UnityEngine;
using Font = Irrelevant.Assets.Scripts.GUI.Font;


public class GuiMessages
{
    private readonly List<Color> colors;
    private readonly GuiLabel[] labels;
    private readonly GuiLabel[] labelsBg;
    private readonly List<string> messages;
    private readonly float scale;
    /// <summary>
    /// Holds one countdown per message. It is index-aligned with messages and colors in label mode,
    /// or with textMessages in text mode, so every insert, move or removal is applied to both
    /// lists.
    /// </summary>
    private readonly List<float> timers;

    private readonly Vector2[] textMessagesPosition;
    private readonly bool wsRender;
    public readonly List<GuiText> textMessages;
    /// <summary>
    /// Counts the enabled entries in textMessages; it also serves as the index of the next free
    /// slot in textMessagesPosition.
    /// </summary>
    private int activeMessages;
    private UnityEngine.Font preloadedFont;

    public GuiMessages(float guiScale, bool wsRender)
    {
        // Text mode is set here whatever wsRender argument is passed. Messages, colors and the
        // label arrays stay null, so AddMessage and Update must take the text branch.
        this.wsRender = true;
        scale = guiScale;
        timers = new List<float>();
        textMessages = new List<GuiText>(3);
        textMessagesPosition = new Vector2[5];
        preloadedFont = (UnityEngine.Font)Resources.Load(Font.Gost36);
        for (int i = 0; i < textMessagesPosition.Length; i++)
        {
            Vector2 position = new Vector2(0f, -30 - 37 * i);
            Vector2 align = new Vector2(0.5f, 1f);
            // Slot y is measured down from the top edge: with scale 1, slot 2 sits at
            // Screen.height - 104, centered horizontally. Positions are fixed at construction, so
            // a later screen resize does not move them.
            textMessagesPosition[i] = new Vector2(Screen.width * align.x + position.x * scale, Screen.height * align.y + position.y * scale);
        }
    }
    public GuiMessages(float guiScale)
    {
        scale = guiScale;
        labels = new GuiLabel[3];
        labelsBg = new GuiLabel[3];
        messages = new List<string>();
        timers = new List<float>();
        colors = new List<Color>();
        textMessagesPosition = new Vector2[3];
        for (int i = 0; i < labels.Length; i++)
        {
            GuiLabel label;
            var initParameter = new GuiElementInitParameters
            {
                TextuteColor = new Color(0f, 0f, 0f, 0f),
                Position = new Vector2(0, -30 - 37 * i),
                Align = new Vector2(0.5f, 1f),
                FontPath = Font.Gost36,
                TextAnchor = TextAnchor.LowerCenter,
                TextPosition = new Vector2(0f, -42 - 37 * i),
                TextColor = Color.white,
                ZPosition = 1f,
            };
            GuiManager.Instance.InitGuiElement(out label, initParameter);
            labels[i] = label;

            // The shadow copy sits 1 pixel right of and 1 pixel below the white text (-43 against
            // -42) with a lower ZPosition, so it shows as a black shadow behind it.
            initParameter = new GuiElementInitParameters
            {
                TextuteColor = new Color(0f, 0f, 0f, 0f),
                Position = new Vector2(0, -30 - 37 * i),
                Align = new Vector2(0.5f, 1f),
                FontPath = Font.Gost36,
                TextAnchor = TextAnchor.LowerCenter,
                TextPosition = new Vector2(1f, -43 - 37 * i),
                TextColor = Color.black,
                ZPosition = 0f,
            };
            GuiManager.Instance.InitGuiElement(out label, initParameter);
            labelsBg[i] = label;
        }
    }

    public void AddMessage(string message, float timer, Color color)
    {
        if (wsRender)
        {

            // Once four texts exist, no more are created and an existing one is reused instead.
            // Reused texts are appended to the list end, so list order runs from oldest to newest.
            if (textMessages.Count > 3)
            {

                // When all four are visible, the oldest text at index 0 is recycled for the new
                // message and placed in the last used slot, after each other text takes its
                // predecessor's position.
                if (activeMessages > 3)
                {
                    // Runs from the end so each position is read before it is overwritten.
                    for (int i = textMessages.Count - 2; i >= 0; i--)
                    {
                        textMessages[i + 1].Position = textMessages[i].Position;
                    }


                    timers[0] = timer;
                    textMessages[0].Position = textMessagesPosition[activeMessages - 1];
                    textMessages[0].Text = message;
                    textMessages[0].TextColor = color;
                    textMessages[0].IsEnabled = true;
                    textMessages.Add(textMessages[0]);
                    textMessages.RemoveAt(0);
                    timers.Add(timers[0]);
                    timers.RemoveAt(0);
                }
                else
                {
                    // Reuses the first hidden text at the next free slot; if no text is hidden,
                    // the message is not shown.
                    for (int i = 0; i < textMessages.Count; i++)
                    {
                        if (!textMessages[i].IsEnabled)
                        {
                            timers[i] = timer;
                            textMessages[i].Position = textMessagesPosition[activeMessages];
                            textMessages[i].Text = message;
                            textMessages[i].TextColor = color;
                            textMessages[i].IsEnabled = true;
                            textMessages.Add(textMessages[i]);
                            textMessages.RemoveAt(i);
                            timers.Add(timers[i]);
                            timers.RemoveAt(i);
                            activeMessages++;
                            break;
                        }
                    }
                }

            }
            else
            {
                timers.Add(timer);
                // While fewer than four texts exist, a new one is created at the next free slot;
                // activeMessages is at most 3 here, within the five slots.
                textMessages.Add(GuiTextManager.CreateText(message, textMessagesPosition[activeMessages], color, preloadedFont, 0f, true));

                activeMessages++;
            }

        }
        else
        {
            // Adding.
            messages.Add(message);
            timers.Add(timer);
            colors.Add(color);

            // Limiting.
            if (messages.Count > 3)
            {
                // Only three labels exist, so the oldest message, timer and color are dropped
                // together to keep the lists aligned.
                messages.RemoveAt(0);
                timers.RemoveAt(0);
                colors.RemoveAt(0);
            }

            UpdateLabels();
        }


    }
    public void Update(float deltaTime)
    {
        if (!wsRender)
        {
            for (int i = 0; i < timers.Count; i++)
            {
                // Timers use unscaled time, so they keep running when Time.timeScale is 0.
                timers[i] -= Time.unscaledDeltaTime;
            }


            // Only the front entry is removed per call: if two messages expire in the same frame,
            // the second is removed on the next Update.
            if (timers.Count > 0 && timers[0] < 0)
            {
                messages.RemoveAt(0);
                timers.RemoveAt(0);
                colors.RemoveAt(0);
                UpdateLabels();
            }
        }
        else
            for (int i = 0; i < timers.Count; i++)
            {
                // Hidden texts keep their stale timer and are skipped until AddMessage reuses them
                // with a new one.
                if (textMessages[i].IsEnabled)
                {
                    timers[i] -= Time.unscaledDeltaTime;
                    if (timers[i] < 0)
                    {
                        textMessages[i].IsEnabled = false;
                        activeMessages--;
                        // When a text hides, the visible texts are placed in the slots again in
                        // list order, closing the gap in the stack.
                        int slot = 0;
                        for (int k = 0; k < textMessages.Count; k++)
                        {
                            if (textMessages[k].IsEnabled)
                                textMessages[k].Position = textMessagesPosition[slot++];
                        }

                    }
                }
            }
    }

    void UpdateLabels()
    {
        // All three pairs are cleared first so labels past messages.Count show nothing; with two
        // messages, for example, the third pair stays empty.
        for (int i = 0; i < labels.Length; i++)
        {
            labels[i].Text = string.Empty;
            labelsBg[i].Text = string.Empty;
        }

        for (int i = 0; i < messages.Count; i++)
        {
            labels[i].Text = messages[i];
            labelsBg[i].Text = messages[i];
            // Only the front label gets the message color; the shadow label keeps the black set at
            // creation.
            labels[i].SetLabelColor(colors[i]);
        }
    }
}
