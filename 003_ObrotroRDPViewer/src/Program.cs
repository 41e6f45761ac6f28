/*
 * Turns the command line into a one-entry settings dictionary and runs an RDPViewer form with it.
 * A single argument goes under IcaFilePath, and "-content" followed by text goes under
 * IcaFileContent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obrotro.RDPViewer
{
    static class Program
    {
        /// <summary>RDPViewer FILE.ica, or RDPViewer -content "TEXT" for inline ICA content.</summary>
        [STAThread]
        static void Main(string[] args)
        {
            var dict = new Dictionary<string, string>();
            // The switch is matched with exact case, so "-Content TEXT" is not recognized and
            // falls through to the usage message.
            if (args.Length == 2 && args[0] == "-content")
                dict["IcaFileContent"] = args[1];
            else if (args.Length == 1)
                dict["IcaFilePath"] = args[0];
            else
            {
                // Any other argument count, including none, exits with code 1 before a window is
                // created.
                Console.Error.WriteLine("Usage: RDPViewer FILE.ica | RDPViewer -content TEXT");
                Environment.ExitCode = 1;
                return;
            }
            Application.EnableVisualStyles();
            Application.Run(new RDPViewer(dict));
        }
    }
}
