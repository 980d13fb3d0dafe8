/*
 * Runs the program's real entry point inside a separate app domain whose exe config is a file
 * written by the test. The test writes a config holding the old appSettings keys. It then checks
 * that the main window opens, that the saved file no longer holds those keys, and that a second
 * domain reads both paths back from the user settings.
 */
using System;
using System.IO;
using System.Windows.Forms;
using JsdEditor;
using Xunit;

namespace JsdEditor.Tests
{
    /// <summary>
    /// The program runs in an app domain of its own, whose exe config is a file in the build
    /// output, so no test touches the runner's own config.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Deriving from MarshalByRefObject makes calls from the test domain go through a proxy
        /// into the new domain.
        /// </summary>
        public class Program : MarshalByRefObject
        {
            /// <summary>
            /// Starts the program as JsdEditor.exe does and closes its window once it is shown.
            /// </summary>
            public string Start()
            {
                string shown = null;
                // Closing the first open form once the message loop is idle lets Application.Run
                // return, so Main goes on to save the settings.
                Application.Idle += (sender, args) =>
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        shown = form.GetType().Name;
                        form.Close();
                        return;
                    }
                };
                // Main takes no parameters, so the entry point is invoked with null arguments.
                typeof(UsingConfig).Assembly.EntryPoint.Invoke(null, null);
                return shown;
            }

            public string[] Paths()
            {
                // This runs in a fresh domain, so the values come from the file saved by the
                // earlier run.
                UsingConfig.CreateConfig();
                return new[] { UsingConfig.MainSection.FolderPath, UsingConfig.MainSection.FilePath };
            }
        }

        private static string configFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "start-test.config");

        private static T Run<T>(Func<Program, T> run)
        {
            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
            // The new domain reads this file as its exe config, which is the configuration that
            // OpenExeConfiguration and AppSettings use there.
            setup.ConfigurationFile = configFile;
            AppDomain domain = AppDomain.CreateDomain("JsdEditor", null, setup);
            try
            {
                return run((Program)domain.CreateInstanceAndUnwrap(
                    typeof(Program).Assembly.FullName, typeof(Program).FullName));
            }
            finally
            {
                // The domain is unloaded even when the call throws, which frees its forms and
                // config state.
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void StartMovesOldPathsIntoUserSettingsAndSavesThemOnClose()
        {
            File.WriteAllText(configFile, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>"
                + "<add key=\"RootDirPath\" value=\"/data\" /><add key=\"InitialPath\" value=\"/data/a.jsd\" />"
                + "</appSettings></configuration>");

            Assert.Equal("MainForm", Run(program => program.Start()));

            string saved = File.ReadAllText(configFile);
            Assert.DoesNotContain("RootDirPath", saved);
            Assert.DoesNotContain("InitialPath", saved);
            // A second domain is created so that the paths are read from the saved file and not
            // from the first run's memory.
            Assert.Equal(new[] { "/data", "/data/a.jsd" }, Run(program => program.Paths()));
        }
    }
}
