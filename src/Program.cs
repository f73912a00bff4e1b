/*
 * Starts a registration wizard from a separate assembly when the first command-line argument is
 * exactly "license". A resolve handler is hooked up first, so the runtime can load the wizard DLL
 * from this program's own folder.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace SetITHitWebDAVServerLicense
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static int Main(string[] args) 
        {
            // With no arguments the exit code is 1; any other argument, matched or not, ends with
            // 0.
            if (args.Length < 1)
                return 1;

            if (string.CompareOrdinal(args[0], "license") == 0)
            {
                try
                {
                    // This must be registered before RunRegWizard is compiled, because that is
                    // when the wizard assembly is first requested.
                    System.AppDomain.CurrentDomain.AssemblyResolve +=new ResolveEventHandler(currentDomain_AssemblyResolve);

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    RunRegWizard();                    
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());                    
                }

                return 0;
            }

            return 0;
        }

        static Assembly currentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            if (args.Name.StartsWith("ITHit.WebDAV.Server.Wizard", StringComparison.InvariantCultureIgnoreCase))
            {
                // The calling assembly's escaped code base is turned into a local file path, and
                // its folder is taken.
                string assemblyDirectoryName = Path.GetDirectoryName(new Uri(Assembly.GetCallingAssembly().EscapedCodeBase).LocalPath);
                return Assembly.LoadFrom(Path.Combine(assemblyDirectoryName, "ITHit.WebDAV.Server.Wizard.dll"));
            }

            // Returning null leaves other names to the runtime's normal resolution.
            return null;
        }

        /// <summary>
        /// Keeping this call in its own method means the wizard reference is only resolved once the
        /// handler exists.
        /// </summary>
        static void RunRegWizard()
        {
            ITHit.WebDAV.Server.Wizard5_7_3628_14.WebDavWizard.RegistrationRun();
        }
    }
}
