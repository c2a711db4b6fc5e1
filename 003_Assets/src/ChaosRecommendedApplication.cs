using System;
using UnityEngine;

/// <summary>
/// One of the maker's other games, as the recommendations service lists it (JSON fields Name,
/// Description, BonusMoney, IconImageWebPath, DownloadWebPath). Getting it opens its store page
/// and gives its bonus gold once; the icon is kept on disk between runs.
/// </summary>
public class ChaosRecommendedApplication
{
    private const string DownloadedKeyPrefix = "RecommendedApplicationDownloaded_";

    private static readonly Texture2D BlankIcon = new Texture2D(105, 105);

    private WWW iconRequest;
    private Texture2D icon;
    private string iconFilePath;

    public string Name { get; set; }

    public string Description { get; set; }

    /// <summary>
    /// Gold given for getting the application.
    /// </summary>
    public float BonusMoney { get; set; }

    public string IconImageWebPath { get; set; }

    /// <summary>
    /// The store page of the application.
    /// </summary>
    public string DownloadWebPath { get; set; }

    public bool IsDownloaded
    {
        get { return PlayerPrefs.GetInt(DownloadedKeyPrefix + Name, 0) == 1; }
    }

    public bool IsImageLoadedToDisk
    {
        get
        {
            SaveLoadedIcon();
            return FileWrapper.Exists(IconFilePath);
        }
    }

    /// <summary>
    /// A blank texture until the icon is on disk.
    /// </summary>
    public Texture Icon
    {
        get
        {
            if (icon == null && IsImageLoadedToDisk)
            {
                try
                {
                    var texture = new Texture2D(2, 2);
                    texture.LoadImage(FileWrapper.ReadAllBytes(IconFilePath));
                    icon = texture;
                }
                catch (Exception e)
                {
                    Logger.lol(e.GetBaseException().Message);
                }
            }
            return icon ?? BlankIcon;
        }
    }

    private string IconFilePath
    {
        get
        {
            // Built once: the helper also creates the folder.
            if (iconFilePath == null)
            {
                iconFilePath = RecommendedApplicationsHelper.GetFullFilePathWithNameAndExtension(IconImageWebPath, Name);
            }
            return iconFilePath;
        }
    }

    /// <summary>
    /// The bonus is given on the first call only.
    /// </summary>
    public void Download()
    {
        if (!string.IsNullOrEmpty(DownloadWebPath))
        {
            Application.OpenURL(DownloadWebPath);
        }

        if (IsDownloaded)
        {
            return;
        }

        PlayerPrefs.SetInt(DownloadedKeyPrefix + Name, 1);
        PlayerPrefs.Save();

        var bonus = (int)BonusMoney;
        if (bonus > 0)
        {
            Profile.Pilot.Gold += bonus;
            NetworkManager.LogMoney(Enums.MoneyHistoryType.BonusForSupportUnitAction, "RecommendedApplication_" + Name, bonus, true);
            Profile.SynchronizeWithPlayerPrefs();
        }
    }

    /// <summary>
    /// The file is written when the download has finished, on a later read of Icon or
    /// IsImageLoadedToDisk.
    /// </summary>
    public void StartLoadingFileFromWebToDisk()
    {
        if (iconRequest == null && !string.IsNullOrEmpty(IconImageWebPath))
        {
            iconRequest = new WWW(IconImageWebPath);
        }
    }

    private void SaveLoadedIcon()
    {
        if (iconRequest == null || !iconRequest.isDone)
        {
            return;
        }

        try
        {
            if (string.IsNullOrEmpty(iconRequest.error))
            {
                FileWrapper.WriteAllBytes(IconFilePath, iconRequest.bytes);
            }
            else
            {
                Logger.lol("Icon of " + Name + ": " + iconRequest.error);
            }
        }
        catch (Exception e)
        {
            Logger.lol(e.GetBaseException().Message);
        }
        finally
        {
            iconRequest.Dispose();
            iconRequest = null;
        }
    }
}
