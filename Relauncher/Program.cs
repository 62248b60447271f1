/*
 * Waits for a visible Windows Installer (msiexec) window to appear and then close, and afterwards
 * starts the program whose path is given as the first argument. Main polls through
 * IsInstallerRunning in two timed loops: first until an installer shows up, then until it goes
 * away. The program is launched only if both happen within their time limits and the file existed
 * when it was checked. Every exception is swallowed, so a failure simply ends the process without
 * launching anything.
 */
using System;
using System.Diagnostics;
using System.Linq;

namespace Relauncher
{
    class Program
    {
        static void Main(string[] args)
        {
            // Without a path argument there is nothing to relaunch, so the process exits
            // immediately.
            if (args.Length < 1)
                return;

            string applicationPath = args[0];
            
            try
            {
                System.Threading.Thread.Sleep(3000);
                
                int MaxCycles=300;
                int cycle=0;
                bool installerClosed=false;
                bool fileFound=false;
                bool hasInstallerStarted=false;

                // This loop waits at most about 300 seconds (300 one-second cycles). If no
                // installer appears, installerClosed stays false and nothing is launched.
                while (cycle < MaxCycles)
                {
                    if(IsInstallerRunning()){
                        hasInstallerStarted=true;
                        break;
                    }

                        System.Threading.Thread.Sleep(1000);
                        cycle++;
                }
                
                System.Threading.Thread.Sleep(2000);
                // The file's existence is sampled only once, before the installer has closed.
                fileFound = System.IO.File.Exists(applicationPath);
                System.Threading.Thread.Sleep(2000);

                if (hasInstallerStarted)
                {
                    cycle=0;
                    while (cycle < MaxCycles)
                    {
                        if (!IsInstallerRunning()){ 
                            installerClosed=true;
                            break;
                        }
                        System.Threading.Thread.Sleep(2000);
                        // The counter advances by 2 to match the 2-second sleep, so this loop is
                        // also capped at about 300 seconds (150 checks).
                        cycle+=2;

                    }
                    

                }

                System.Threading.Thread.Sleep(2000);
                if (installerClosed & fileFound) {
                    ProcessStartInfo psi = new ProcessStartInfo
                    {
                        FileName = applicationPath,
                        UseShellExecute = true,
                        WorkingDirectory = System.IO.Path.GetDirectoryName(applicationPath)
                    };

                    Process.Start(psi);
                }
            }
            catch (Exception)
            {
            }
        }

        static bool IsInstallerRunning()
        {
            try
            {
                Process[] msiProcesses = Process.GetProcessesByName("msiexec");
                var visibleInstallers = msiProcesses.Where(p =>
                {
                    try
                    {
                        // Processes in session 0 and msiexec instances with no main window are not
                        // counted. If reading either property throws, that process counts as not
                        // visible.
                        return p.SessionId != 0 && p.MainWindowHandle != IntPtr.Zero;
                    }
                    catch
                    {
                        return false;
                    }
                });

                return visibleInstallers.Any();
            }
            catch (Exception )
            {
            }
            // This is also reached when enumerating processes throws, so an error reads as "not
            // running".
            return false;
        }
    }
}
