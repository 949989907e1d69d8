/*
 * Checks that LogBL.Log writes a CustomException's message, prefixed with Admin >>, to
 * log/Application.log in the test's own data folder.
 */
using System.IO;
using Xunit;

public class StartTests
{
    [Fact]
    public void LogBL_SendsCustomExceptionToTheLogFolder()
    {
        string folder = TestData.NewDataFolder();
        try
        {
            VVSDirectUI.LogBL.Log(new iutility.CustomException("mallen saknas"));
            string log = File.ReadAllText(Path.Combine(folder, "log", "Application.log"));
            Assert.Contains("Admin >> mallen saknas", log);
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }
}
