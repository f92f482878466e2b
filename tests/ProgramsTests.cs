/*
 * Smoke tests for the two programs. The TextToPDF window must show with its Generate button, and
 * DoJobs' non-public static Main, reached by reflection, must return when run with no arguments.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    // TextToPDF opens its window; DoJobs runs and exits when there is nothing to update.
    public class ProgramsTests
    {
        [Fact]
        public void TextToPdfOpensItsWindow()
        {
            using (TextToPDF.frmTextToPDF form = new TextToPDF.frmTextToPDF())
            {
                form.Show();
                Application.DoEvents();
                Assert.True(form.Visible);
                Assert.NotEmpty(form.Controls.Find("btnGenerate", true));
            }
        }

        [Fact]
        public void DoJobsExitsWithNothingToUpdate()
        {
            MethodInfo main = Assembly.Load("DoJobs").GetType("DoJobs.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            // Invoke wraps any exception from Main in a TargetInvocationException, which fails the
            // test.
            main.Invoke(null, new object[] { new string[0] });
        }
    }
}
