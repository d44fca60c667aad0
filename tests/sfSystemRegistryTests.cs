/*
 * Exercises sfSystemRegistry.Command against a scratch key under HKEY_CURRENT_USER, each call
 * running on a fresh form and Flash stub. A list holds key, value name and data, or for reads the
 * movie variable that receives the result as a WDDX packet. Dispose removes the scratch key after
 * every test, so no test sees values left by another.
 */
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
        command("removeKey", KEY);
    }

    [Fact]
    public void CommandCallsNoHandlerForAnUnknownMethod() {
        // Matching is case-sensitive, so "Read" runs no handler, and a null method must leave v
        // unset without throwing.
        foreach (string method in new[] { "Read", null }) {
            Assert.Null(command(method, KEY + "|user|v").GetVariable("v"));
        }
    }

    [Fact]
    public void ReadGivesTheWrittenValueOrNull() {
        command("write", KEY + "|user|a & <b>");
        Assert.Equal("<wddxPacket version='1.0'><header/><data><string>a &amp; &lt;b&gt;</string></data></wddxPacket>",
            command("read", KEY + "|user|v").GetVariable("v"));
        Assert.Equal("<wddxPacket version='1.0'><header/><data><null/></data></wddxPacket>",
            command("read", KEY + "|none|v").GetVariable("v"));
    }

    [Fact]
    public void RemoveValueDeletesTheValue() {
        command("write", KEY + "|user|a");
        command("removeValue", KEY + "|user");
        // Repeating the removal checks that a value already gone is ignored rather than throwing.
        command("removeValue", KEY + "|user");
        Assert.Null(Registry.GetValue(KEY, "user", null));
    }

    [Fact]
    public void RemoveKeyDeletesTheKeyWithItsSubkeys() {
        command("write", KEY + @"\sub|user|a");
        command("removeKey", KEY);
        command("removeKey", KEY);
        Assert.Null(Registry.CurrentUser.OpenSubKey(@"Software\sfSystemRegistryTests"));
    }
}
