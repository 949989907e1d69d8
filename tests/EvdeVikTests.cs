using System;
using System.Diagnostics;
using System.Reflection;
using EvdeVik;
using IntellicadDotNetLoader;
using Xunit;

/// <summary>
/// ExtApp.getSupportPath(folder) against an IntelliCAD instance registered for this process. Its
/// body names System.Windows.MessageBox, which Mono cannot compile, so the tests run its two steps:
/// ConnectToComHost(this process) and the path check on the instance found.
/// </summary>
public class EvdeVikTests : IDisposable
{
    private readonly IntelliCAD.Application host = new IntelliCAD.Application();

    public EvdeVikTests()
    {
        host.Preferences.Files.BlockFilePath = @"C:\Blocks;C:\Program\IxdeRo\VVS;C:\Other";
        RunObjectsTable.Register("!IntelliCAD.Application", host);
    }

    public void Dispose()
    {
        RunObjectsTable.Revoke(host);
    }

    private bool OnBlockPath(string folder)
    {
        object app = Call("ConnectToComHost", Process.GetCurrentProcess().Id);
        Assert.Same(host, app);
        return (bool)Call("getSupportPath", app, folder);
    }

    private static object Call(string name, params object[] args)
    {
        return typeof(ExtApp).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static, null,
            Array.ConvertAll(args, a => a.GetType()), null).Invoke(null, args);
    }

    [Fact]
    public void FolderOnBlockPathIsFoundIgnoringCase()
    {
        Assert.True(OnBlockPath(@"c:\program\ixdero\vvs"));
        Assert.False(OnBlockPath(@"C:\Program\IxdeRo\VVS2"));
    }

    [Fact]
    public void OneTrailingBackslashIsIgnored()
    {
        Assert.True(OnBlockPath(@"C:\Program\IxdeRo\VVS\"));
        Assert.False(OnBlockPath(@"C:\Program\IxdeRo\VVS\\"));
    }
}
