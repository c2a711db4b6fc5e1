/*
 * Cleans user-typed text and checks email and password input. ProcessString and ProcessEmailString
 * cut the text to maxLength and trim both ends if asked. They then replace "TY" with "Ty", drop
 * characters outside an allowed set, remove carriage returns and line feeds, and trim leading
 * whitespace. The character filtering depends on shared dialog state. It runs only while
 * DialogsHelper reports the Profile dialog, or the GameCenter dialog while a name is being created
 * or changed; elsewhere characters pass through untouched.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;


public static class StringHelper
{
    /// <summary>
    /// Returns null for null input, and skips the length cap when maxLength is zero or negative.
    /// Example: "  ab\ncd  " with needToTrimEnd true becomes "abcd" when filtering is off; with
    /// needToTrimEnd false it becomes "abcd  ".
    /// </summary>
    public static string ProcessString(string label, bool needToTrimEnd, int maxLength = 0)
    {
        if (label == null)
        {
            return null;
        }
        if (maxLength > 0)
        {
            if (label.Length > maxLength)
            {
                label = label.Substring(0, maxLength);
            }
        }
        return needToTrimEnd ? Trim(RemoveNextLineCharacters(ReplaceUnityNotTypedCharacters(label.Trim(), false)))
                             : Trim(RemoveNextLineCharacters(ReplaceUnityNotTypedCharacters(label, false)));
    }

    /// <summary>
    /// Same pipeline as ProcessString, except that the filter also keeps '.', '_' and '@'.
    /// </summary>
    public static string ProcessEmailString(string label, bool needToTrimEnd, int maxLength = 0)
    {
        if (label == null)
        {
            return null;
        }
        if (maxLength > 0)
        {
            if (label.Length > maxLength)
            {
                label = label.Substring(0, maxLength);
            }
        }
        return needToTrimEnd ? Trim(RemoveNextLineCharacters(ReplaceUnityNotTypedCharacters(label.Trim(), true)))
                             : Trim(RemoveNextLineCharacters(ReplaceUnityNotTypedCharacters(label, true)));
    }

    public static bool IsValidMail(string email)
    {
        // Requires the whole string to match and to be longer than four characters; email must not
        // be null, since Regex.IsMatch throws on null input.
        return Regex.IsMatch(email, @"^([\w-\.]+)@((\[[0-9]{1,3}" +
              @"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$") && email.Length > 4;
    }

    public static bool IsValidPassword(string pass)
    {
        // Accepts six or more characters; pass must not be null.
        return pass.Length > 5;
    }

    static string RemoveNextLineCharacters(string label)
    {
        return label.Replace("\r", string.Empty).Replace("\n", string.Empty);
    }

    static string RemoveNotEnglishChars(string label)
    {
        if (DialogsHelper.CurrentDialog == GameDialog.GameCenter && GuiMenuGameCenter.IsCreatingOrChangingName ||
            DialogsHelper.CurrentDialog == GameDialog.Profile)
        {
            if (!string.IsNullOrEmpty(label))
            {
                // Walks from the last character to the first, so removing one does not shift the
                // positions still to be visited. Keeping the original length is fine because
                // removals only happen at or above the index being read.
                for (int length = label.Length, offset = 0; offset < length; offset++)
                {

                    int asciiChar = label[(length - 1) - offset];

                    // Keeps digits 0-9 and ASCII letters; everything else, including spaces, is
                    // removed.
                    if (asciiChar < 48 || asciiChar > 57)
                    {

                        // A-Z
                        if (asciiChar < 65 || asciiChar > 90)
                        {

                            // a - z
                            if (asciiChar < 97 || asciiChar > 122)
                            {
                                label = label.Remove((length - 1) - offset, 1);
                            }

                        }

                    }

                }
            }
        }
        return label;
    }

    static string RemoveNotEnglishCharsForEmail(string label)
    {
        if (DialogsHelper.CurrentDialog == GameDialog.GameCenter && GuiMenuGameCenter.IsCreatingOrChangingName ||
            DialogsHelper.CurrentDialog == GameDialog.Profile)
        {
            if (!string.IsNullOrEmpty(label))
            {
                for (int length = label.Length, offset = 0; offset < length; offset++)
                {

                    int asciiChar = label[(length - 1) - offset];

                    // Besides digits and ASCII letters, the email filter also keeps '.', '_' and
                    // '@'.
                    if (asciiChar < 48 || asciiChar > 57)
                    {
                        if (asciiChar != '.' && asciiChar != '_' && asciiChar != '@')
                        {
                            // A-Z
                            if (asciiChar < 65 || asciiChar > 90)
                            {

                                // a - z
                                if (asciiChar < 97 || asciiChar > 122)
                                {
                                    label = label.Remove((length - 1) - offset, 1);
                                }

                            }
                        }

                    }

                }
            }
        }
        return label;
    }

    /// <summary>
    /// The TY replacement runs before filtering, so the filter sees the replaced text.
    /// </summary>
    static string ReplaceUnityNotTypedCharacters(string label, bool isEmail = false)
    {
        return isEmail ? RemoveNotEnglishCharsForEmail(label.Replace("TY", "Ty"))
             : RemoveNotEnglishChars(label.Replace("TY", "Ty"));
    }

    static string Trim (string label)
    {
        // Only leading whitespace is removed; trailing whitespace survives unless ProcessString
        // trimmed both ends earlier.
        label = label.TrimStart();
        return label;
    }

}
