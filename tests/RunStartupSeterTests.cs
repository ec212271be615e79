/*
 * Tests check that RunStartupSeter names a value under the local machine Run key after the
 * executable's file name. Enabling stores the full path and disabling stores the string "False". A
 * deleted key is recreated, and a null path throws to the caller.
 */
using System;
using Microsoft.Win32;
using TskillPlus;
using Xunit;

public class RunStartupSeterTests
{
    const string Run = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";

    static object Read(string name)
    {
        using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Run))
            return key.GetValue(name);
    }

    [Theory]
    [InlineData("C:\\Tools\\on.exe", "on.exe")]
    [InlineData("whole.exe", "whole.exe")]
    public void OnStoresPathUnderFileName(string path, string name)
    {
        new RunStartupSeter(path).setRunStartupStatus(true);
        Assert.Equal(path, Read(name));
    }

    [Fact]
    public void OffKeepsEntryAsFalse()
    {
        new RunStartupSeter("C:\\Tools\\other.exe").setRunStartupStatus(true);
        RunStartupSeter seter = new RunStartupSeter("C:\\Tools\\off.exe");
        seter.setRunStartupStatus(true);
        seter.setRunStartupStatus(false);
        Assert.Equal("False", Read("off.exe"));
        // The entry written first must survive, so disabling one program changes only its own
        // value.
        Assert.Equal("C:\\Tools\\other.exe", Read("other.exe"));
    }

    [Fact]
    public void CreatesMissingRunKey()
    {
        // Passing false keeps this from throwing when the key is already absent.
        Registry.LocalMachine.DeleteSubKeyTree(Run, false);
        new RunStartupSeter("C:\\new.exe").setRunStartupStatus(true);
        Assert.Equal("C:\\new.exe", Read("new.exe"));
    }

    [Fact]
    public void ErrorReachesCaller()
    {
        Assert.Throws<NullReferenceException>(() => new RunStartupSeter(null).setRunStartupStatus(true));
    }
}
