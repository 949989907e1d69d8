using System;
using System.IO;
using System.Reflection;
using System.Xml;

/// <summary>
/// A fresh copy of the shipped data folder for each test, set as the program's data folder both
/// in iutility.GblVal.AppPath and in configPath of VVSDirectUI.dll.config, which the entry points read.
/// </summary>
static class TestData
{
    public static string NewDataFolder()
    {
        string bin = Path.GetDirectoryName(typeof(VVSDirectUI.VVSUIClass).Assembly.Location);
        string folder = Path.Combine(Path.GetTempPath(), "vvs-" + Guid.NewGuid().ToString("N"));
        Copy(Path.Combine(bin, "data"), folder);
        XmlDocument config = new XmlDocument();
        config.Load(Path.Combine(bin, "VVSDirectUI.dll.config"));
        config.SelectSingleNode("/configuration/appSettings/add[@key='configPath']/@value").Value = folder;
        config.Save(Path.Combine(bin, "VVSDirectUI.dll.config"));
        iutility.GblVal.AppPath = folder;
        return folder;
    }

    static void Copy(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (string file in Directory.GetFiles(from))
            File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
        foreach (string dir in Directory.GetDirectories(from))
            Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
    }
}
