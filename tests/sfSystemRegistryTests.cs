using System.Windows.Forms;
using AxShockwaveFlashObjects;
using SharpFlash;
using Xunit;

public class sfSystemRegistryTests {

    private const string KEY = @"HKEY_CURRENT_USER\Software\sfSystemRegistryTests";

    [Fact]
    public void CommandCallsNoHandlerForAnUnknownMethod() {
        AxShockwaveFlash flashApp = new AxShockwaveFlash();
        flashApp.SetVariable("v", "before");
        foreach (string method in new[] { "Read", null }) {
            sfSystemRegistry.Command(new Form(), flashApp, KEY + "||v", method);
        }
        Assert.Equal("before", flashApp.GetVariable("v"));
    }
}
