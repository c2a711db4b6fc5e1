/*
 * Lazily fetches a list of recommended applications from a web service and keeps it in static
 * state. Reading the list property starts the request, and the result arrives later through a
 * completion callback. Until then the property returns null. The callback parses the JSON, starts
 * downloading each icon to disk and drops one entry according to the bundle's version type. The
 * path helpers build the on-disk location for those icons.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Device;
using UnityUtils;
using Plugins.LorroBexCenter.Web;
using Plugins.GameCenter.Web;
using Debug = UnityEngine.Debug;
using System.IO;


public static class RecommendedApplicationsHelper
{
    /// <summary>
    /// Returns null while a request is in flight, so callers must poll; once any list (even empty)
    /// is stored, no new request is started.
    /// </summary>
    public static List<ChaosRecommendedApplication> ChaosRecommendedApplications
    {
        get
        {
            if (chaosRecommendedApplications == null) { StartLoadingRecommendedApplications();}
            return chaosRecommendedApplications;
        }
    }

    /// <summary>
    /// Reading this also triggers loading, because it goes through the property rather than the
    /// field.
    /// </summary>
    public static bool IsChaosRecommendedApplicationLoaded
    {
        get
        {
            return ChaosRecommendedApplications != null;
        }
    }

    private static List<ChaosRecommendedApplication> chaosRecommendedApplications = null;
    private static bool isLoadingChaosRecommendedApplications = false;

    public static void StartLoadingRecommendedApplications()
    {
        if (!isLoadingChaosRecommendedApplications)
        {
            // Builds excluded here never hit the network and get an empty list at once, which
            // counts as loaded.
            if (!Version.IsStandalone && !Version.IsChinaBuild && !Version.IsMetro)
            {
                isLoadingChaosRecommendedApplications = true;
                var url = "http://recommendations.example/GetRecommendedApplications.ashx";
                const int timeout = 60;

                // The handler delegate is created once and reused for any later request.
                if (endHandler == null)
                    endHandler = new EndWwwRequestHandler(OnEndRecommendedApplicationsRequest);

                WebRequestManager.AddWebRequest(url, timeout, endHandler);
            }
            else 
            {
                chaosRecommendedApplications = new List<ChaosRecommendedApplication>();
            }
        }
    }

    

    /// <summary>
    /// Creates the icon directory as a side effect. Example: icon path "img/a.jpg" and name "A/B"
    /// give "&lt;persistentDataPath&gt;/TEMP/A_B.jpg".
    /// </summary>
    public static string GetFullFilePathWithNameAndExtension(string chaosRecommendedApplicationsIconImageWebPath, string chaosRecommendedApplicationsName)
    {
        var fileExtension = GetFileExtension(chaosRecommendedApplicationsIconImageWebPath);
        var directoryPath = GetDirectoryFullPath();

        if (!DirectoryWrapper.Exists(directoryPath))
        {
            DirectoryWrapper.CreateDirectory(directoryPath);
        }

        var fullPath = string.Format("{0}/{1}{2}", directoryPath, ToFileName(chaosRecommendedApplicationsName), fileExtension);
        return fullPath;
    }

    /// <summary>
    /// Null or empty names come back unchanged. Separators and platform-invalid characters become
    /// '_', so "A/B" becomes "A_B".
    /// </summary>
    private static string ToFileName(string name)
    {
        if (string.IsNullOrEmpty(name)) return name;
        var invalidChars = Path.GetInvalidFileNameChars();
        var chars = name.ToCharArray();
        for (var i = 0; i < chars.Length; i++)
        {
            if (chars[i] == '/' || chars[i] == '\\' || Array.IndexOf(invalidChars, chars[i]) >= 0)
                chars[i] = '_';
        }
        return new string(chars);
    }

    private static string GetFileExtension(string chaosRecommendedApplicationsIconImageWebPath)
    {
        var fileExtension = System.IO.Path.GetExtension(chaosRecommendedApplicationsIconImageWebPath);
        // Web paths without an extension fall back to ".png".
        if (string.IsNullOrEmpty(fileExtension)) fileExtension = ".png";
        return fileExtension;
    }

    public static string GetDirectoryFullPath()
    {
        var fullPath = UnityEngine.Application.persistentDataPath + "/TEMP";
        return fullPath;
    }
    

    private static EndWwwRequestHandler endHandler;
    
    private static void OnEndRecommendedApplicationsRequest(WwwRequest sender, string result)
    {
        // The flag is cleared first, so it is reset even when parsing fails below.
        isLoadingChaosRecommendedApplications = false;
        try
        {
            chaosRecommendedApplications = JsonUtils.DeserializeJsonList<ChaosRecommendedApplication>(result);
            // Entries whose icon is already on disk are skipped, so repeated loads do not download
            // again.
            foreach (var recommendedApplication in chaosRecommendedApplications)
            {
                if (!recommendedApplication.IsImageLoadedToDisk)
                {
                    recommendedApplication.StartLoadingFileFromWebToDisk();
                }
            }

            // Only the first entry whose name matches is removed. The break is required because
            // removing from a list inside foreach would throw on the next iteration.
            foreach (var recommendedApplication in chaosRecommendedApplications)
            {
                if (Options.GameVersionTypeByBundle == VersionType.Hd)
                {
                    if (recommendedApplication.Name == "CHAOS Tournament HD")
                    {
                        chaosRecommendedApplications.Remove(recommendedApplication);
                        break;
                    }
                }
                else
                {
                    if (recommendedApplication.Name == "CHAOS Tournament")
                    {
                        chaosRecommendedApplications.Remove(recommendedApplication);
                        break;
                    }
                }
            }
        }
        catch (Exception e)
        {
            // Any failure, including a null parse result hitting the loop, leaves an empty list so
            // the property stops retrying.
            chaosRecommendedApplications = new List<ChaosRecommendedApplication>();
            Logger.lol(e.GetBaseException().Message);
        }
    }
}
