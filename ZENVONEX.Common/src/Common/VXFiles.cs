/*
 * Resolves file paths against the working directory, a machine-wide data folder and a resource
 * folder under the startup path. It then loads or saves text, lines and images, and any failure
 * gives an empty result instead of an exception. Every loader goes through PathForResource, which
 * tries those three places in that order, so a copy in the data folder takes priority over the
 * bundled resource. SetStartupPath must run before any lookup reaches the resource folder, because
 * that folder is built from it. The class also supplies the path splitter that the settings
 * dictionary uses for key paths.
 */
using System.Drawing;

namespace ZENVONEX.Common
{
    public class VXFiles
    {
        /// <summary>
        /// Null until SetStartupPath runs; Path.Combine throws ArgumentNullException for a null
        /// segment, so a lookup that reaches the resource folder before then throws.
        /// </summary>
        private static string _StartupPath;

        /// <summary>
        /// Evaluated on every access, which also creates the folder each time if it is missing.
        /// </summary>
        public static string DataFolder => GetDataFolder();
        public static string ResourceFolder => GetResourceFolder();

        // Constants for app directories
        public const string APP_ID = "ZENVONEX";
        public const string APP_SETUP = "setup.json";

        public const string APP_RESOURCES = "Resources";
        public const string APP_IMAGES = "Images";

        /// <summary>
        /// Sets the startup path used to locate the resource folder.
        /// </summary>
        public static void SetStartupPath(string startupPath)
        {
            _StartupPath = startupPath;
        }

        /// <summary>
        /// Converts a file path to a list of path components.
        /// </summary>
        public static List<string> PathComponentList(string? path)
        {
            // "a/b\\c" gives [a, b, c]; a leading or doubled separator gives an empty component,
            // as in "a//b" giving [a, "", b].
            if (path == null)
                return new List<string>();

            // Split by both '\' and '/' and convert the result into a List
            return new List<string>(path.Split(new char[] { '\\', '/' }));
        }

        /// <summary>
        /// Loads a file as a string.
        /// </summary>
        public static string LoadFileAsString(params string[] components)
        {
            // When nothing is found the path is an empty string, not null, so the read is still
            // attempted, throws, and the catch leads to the empty result.
            string? path = PathForResource(components);
            if (path != null)
            {
                try
                {
                    return File.ReadAllText(path);
                }
                catch { }
            }
            return "";
        }

        /// <summary>
        /// Loads a file as lines.
        /// </summary>
        public static List<string> LoadFileAsLines(params string[] components)
        {
            string? path = PathForResource(components);
            if (path != null)
            {
                try
                {
                    return File.ReadLines(path).ToList();
                }
                catch { }
            }
            return new List<string>();
        }

        /// <summary>
        /// Loads a file as an Image.
        /// </summary>
        public static Image LoadFileAsImage(params string[] components)
        {
            string? path = PathForResource(components);
            if (path != null)
            {
                try
                {
                    return Image.FromFile(path);
                }
                catch { }
            }
            // A missing or unreadable image gives a new 1×1 bitmap, so callers never receive null.
            return new Bitmap(1, 1);
        }

        /// <summary>
        /// Saves a string to a file.
        /// </summary>
        public static void SaveStringToFile(string data, params string[] components)
        {
            // Saving uses the components as given, relative to the working directory, with no data
            // or resource folder lookup; write errors are swallowed.
            string path = Path.Combine(components);
            try
            {
                File.WriteAllText(path, data);
            }
            catch { }
        }

        /// <summary>
        /// Retrieves a file path as given, from the data folder or from the resource folder. If not found, returns an empty string.
        /// </summary>
        public static string? PathForResource(params string[] components)
        {
            // For ("Language", "x.xlsx") this tries Language\x.xlsx in the working directory, then
            // under the data folder, then under the resource folder.
            string path = Path.Combine(components);
            if (File.Exists(path)) return path;

            // Path.Combine returns a rooted second path unchanged, so an absolute path can only
            // match at the first check.
            string alt = Path.Combine(DataFolder, path);
            if (File.Exists(alt)) return alt;

            alt = Path.Combine(ResourceFolder, path);
            if (File.Exists(alt)) return alt;

            // No match gives an empty string, not null, so callers must test for emptiness rather
            // than null.
            return "";
        }

        /// <summary>
        /// Gets a list of files in a folder.
        /// </summary>
        public static List<string> GetFileList(params string[] components)
        {
            // Returns file names without their directory, and only for this exact folder; a
            // missing folder gives an empty list.
            List<string> list = new List<string>();
            string folder = Path.Combine(components);
            if (Directory.Exists(folder))
            {
                foreach (string filePath in Directory.GetFiles(folder))
                {
                    string file = Path.GetFileName(filePath);
                    list.Add(file);
                }
            }
            return list;
        }
        #region Private functions

        // Gets the data folder, creating it if necessary.
        private static string GetDataFolder()
        {
            // CommonApplicationData is shared by all users of the machine; CreateDirectory does
            // nothing if the folder already exists.
            string dataFolder =  Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), APP_ID);
            Directory.CreateDirectory(dataFolder);
            return dataFolder;
        }

        private static string GetResourceFolder()
        {
            return Path.Combine(_StartupPath, APP_RESOURCES);
        }

        #endregion
    }

}
