/*
 * Forwards directory checks, creation and file listing straight to System.IO.Directory, so results
 * and exceptions are exactly Directory's own.
 */
using System.IO;

public static class DirectoryWrapper
{
    public static bool Exists(string path)
    {
        return Directory.Exists(path);
    }

    public static void CreateDirectory(string path)
    {
        Directory.CreateDirectory(path);
    }

    public static string[] GetFiles(string path)
    {
        return Directory.GetFiles(path);
    }

    public static string[] GetFiles(string path, string mask)
    {
        return Directory.GetFiles(path, mask);
    }
}
