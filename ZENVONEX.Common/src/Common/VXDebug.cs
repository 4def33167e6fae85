/*
 * Reads command-line switches that can open a console window, turn on truncation of long output
 * lines, or set a test flag, and then writes debug text to Console. Initialize has to run first
 * for any switch to take effect. Until then, Write and WriteLine print in full to whatever
 * Console.Out already is. The switch state is kept in static fields shared by every caller.
 */
using System.Runtime.InteropServices;

namespace ZENVONEX.Common
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;

    public class VXDebug
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool AllocConsole();

        private static bool _testMode = false;
        private static bool _truncate = false;
        /// <summary>
        /// When truncation is on, longer lines keep this many characters and get ",..." appended,
        /// so a 100-character line prints as 87 characters plus 4.
        /// </summary>
        private static int TRUNCATE_LENGTH = 87;

        public static bool TestMode
        {
            get { return _testMode; }
        }

        public static void Initialize(string[] args)
        {
            foreach (string arg in args)
            {
                // Switches match case-insensitively and unknown arguments are ignored; a switch
                // can only turn a setting on, never off.
                if (arg.ToLower() == "-console")
                {
                    // After the console is allocated, the standard streams are reopened and
                    // reassigned so that Console writes reach it; AutoFlush shows each line
                    // immediately.
                    AllocConsole();
                    var stdout = Console.OpenStandardOutput();
                    var output = new StreamWriter(stdout) { AutoFlush = true };
                    Console.SetOut(output);

                    var stderr = Console.OpenStandardError();
                    var error = new StreamWriter(stderr) { AutoFlush = true };
                    Console.SetError(error);

                    var stdin = Console.OpenStandardInput();
                    var input = new StreamReader(stdin);
                    Console.SetIn(input);

                    Console.WriteLine("Console activated");
                }
                else if (arg.ToLower() == "-truncate")
                {
                    _truncate = true;
                }
                else if (arg.ToLower() == "-test")
                {
                    _testMode = true;
                }
            }
        }

        public static void Write(string message)
        {
            // Null or empty messages print nothing, not even a blank line.
            if (string.IsNullOrEmpty(message))
            {
                return;
            }

            if (_truncate && message.Length > TRUNCATE_LENGTH)
            {
                message = message.Substring(0, TRUNCATE_LENGTH) + ",...";
            }
            Console.Write(message);
        }

        public static void WriteLine(string message)
        {
            if (string.IsNullOrEmpty(message))
            {
                return;
            }

            // Splits on carriage returns only and truncates each piece on its own; with "\r\n"
            // each later piece starts with '\n', which counts toward its length.
            var lines = message.Split('\r');
            foreach (var line in lines)
            {
                string str = line;
                if (_truncate && str.Length > TRUNCATE_LENGTH)
                {
                    str = str.Substring(0, TRUNCATE_LENGTH) + ",...";
                }
                Console.WriteLine(str);
            }
        }
    }
}
