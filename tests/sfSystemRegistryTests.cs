using System;
using System.Windows.Forms;
using AxShockwaveFlashObjects;
using Microsoft.Win32;
using SharpFlash;
using Xunit;

public class sfSystemRegistryTests : IDisposable {

    private const string KEY = @"HKEY_CURRENT_USER\Software\sfSystemRegistryTests";

    private static AxShockwaveFlash command(string method, string list) {
        AxShockwaveFlash flashApp = new AxShockwaveFlash();
        sfSystemRegistry.Command(new Form(), flashApp, list, method);
        return flashApp;
    }

    public void Dispose() {
        Registry.CurrentUser.DeleteSubKeyTree(@"Software\sfSystemRegistryTests", false);
    }

    [Fact]
    public void CommandCallsNoHandlerForAnUnknownMethod() {
        AxShockwaveFlash flashApp = new AxShockwaveFlash();
        flashApp.SetVariable("v", "before");
        foreach (string method in new[] { "Read", null }) {
            sfSystemRegistry.Command(new Form(), flashApp, KEY + "|user|v", method);
        }
        Assert.Equal("before", flashApp.GetVariable("v"));
    }

    [Fact]
    public void ReadGivesTheWrittenValueOrNull() {
        command("write", KEY + "|user|a & <b>");
        Assert.Equal("<wddxPacket version='1.0'><header/><data><string>a &amp; &lt;b&gt;</string></data></wddxPacket>",
            command("read", KEY + "|user|v").GetVariable("v"));
        Assert.Equal("<wddxPacket version='1.0'><header/><data><null/></data></wddxPacket>",
            command("read", KEY + "|none|v").GetVariable("v"));
    }
}
