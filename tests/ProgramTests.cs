/*
 * Tests load the program's assembly, invoke its entry point with given arguments and check the
 * returned exit code. Any window the program shows is closed on the next idle pass of the message
 * loop, and its title is recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class ProgramTests
{
    // Runs the program's entry point, closing every window it opens and noting its title.
    static int Run(List<string> opened, params string[] args)
    {
        EventHandler idle = (sender, e) =>
        {
            // ToArray copies the list first, because closing a form removes it from
            // Application.OpenForms during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                opened.Add(form.Text);
                form.Close();
            }
        };
        Application.Idle += idle;
        try
        {
            return (int)Assembly.Load("SetITHitWebDAVServerLicense").EntryPoint.Invoke(null, new object[] { args });
        }
        finally
        {
            // Unhooking keeps this run's handler from closing windows in later runs.
            Application.Idle -= idle;
        }
    }

    [Fact]
    public void NoArgumentReturnsOneAndOtherCommandReturnsZeroWithoutWindow()
    {
        var opened = new List<string>();
        Assert.Equal(1, Run(opened));
        Assert.Equal(0, Run(opened, "help"));
        // Both runs share one list, so neither may open a window.
        Assert.Empty(opened);
    }

    [Fact]
    public void LicenseOpensRegistrationWizardAndReturnsZero()
    {
        var opened = new List<string>();
        Assert.Equal(0, Run(opened, "license"));
        Assert.Equal(new[] { "Registration" }, opened);
    }
}
