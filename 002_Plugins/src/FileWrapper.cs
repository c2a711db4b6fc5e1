/*
 * Passes whole-file text and byte reads and writes, appends, existence checks, deletion and UTC
 * creation time straight to System.IO.File. It adds no checks or handling, so every exception
 * comes from File itself.
 */
using System;
using System.IO;

public static class FileWrapper
{
    public static void WriteAllText(string path, string content)
    {
        // Replaces any existing content; AppendAllText below adds to the end instead.
        File.WriteAllText(path, content);
    }

    public static void AppendAllText(string path, string content)
    {
        File.AppendAllText(path, content);
    }

    public static void WriteAllBytes(string path, byte[] content)
    {
        File.WriteAllBytes(path, content);
    }

    public static byte[] ReadAllBytes(string path)
    {
        return File.ReadAllBytes(path);
    }

    public static string ReadAllText(string path)
    {
        return File.ReadAllText(path);
    }

    public static bool Exists(string path)
    {
        return File.Exists(path);
    }

    public static void Delete(string path)
    {
        File.Delete(path);
    }

    public static DateTime GetCreationTimeUtc( string file )
    {
        return File.GetCreationTimeUtc( file );
    }
}
