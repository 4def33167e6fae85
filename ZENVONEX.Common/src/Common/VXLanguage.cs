// VXLanguage.cs
// 9-April-2025

using System.Data;

using ExcelDataReader;

namespace ZENVONEX.Common
{
    public class VXLanguage
    {
        /// <summary>
        /// The workbook is found through VXFiles.PathForResource, so a copy in the data folder wins
        /// over the working directory and resource copies.
        /// </summary>
        private const string LANGUAGE_FOLDER = "Language";
        private const string LANGUAGE_FILE = "KLF_150_language.xlsx";

        /// <summary>
        /// Each access opens and reads the whole spreadsheet again.
        /// </summary>
        public static string[] LanguageList => GetLanguageList();

        // Our language dictionary: English key => translation in the chosen language.
        private static VXDictionary? _language;

        /// <summary>
        /// Returns the translation for the given English entry.
        /// If not found, returns the original entry.
        /// </summary>
        public static string Translate(string entry)
        {
            // Until SelectLanguage runs, every entry is returned unchanged.
            if (_language != null)
            {
                // The entry is looked up as a key path, so an entry containing '/' or '\' is split
                // and falls back to itself. Leading spaces are removed, and escape sequences such
                // as \n become real characters.
                var value = _language.GetString(entry, entry).TrimStart(' ');
                return System.Text.RegularExpressions.Regex.Unescape(value);
            }
            return entry;
        }

        /// <summary>
        /// Selects the language to use. Pass the name so that it can be matched 
        /// against the header row in the Excel file.
        /// </summary>
        public static void SelectLanguage(string name)
        {
            // Create a new dictionary.
            _language = new VXDictionary();

            // An unknown name falls back to index 0, the first language column after the key
            // column.
            int languageIndex = Array.IndexOf(LanguageList, name);
            if (languageIndex < 0)
                languageIndex = 0;

            var file = VXFiles.PathForResource(LANGUAGE_FOLDER, LANGUAGE_FILE);
            // The resolved path contains the data folder only when the lookup found a copy there;
            // if nothing was found, the path is empty and File.Open throws.
            if (file.Contains(VXFiles.DataFolder))
            {
                VXDebug.WriteLine("Using external language [" + name + "]");
            }
            // FileShare.ReadWrite lets the workbook be read while another program holds it open
            // for writing.
            using (var stream = File.Open(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = ExcelReaderFactory.CreateReader(stream))
            {
                // Configure to use the first row as headers.
                var conf = new ExcelDataSetConfiguration
                {
                    ConfigureDataTable = _ => new ExcelDataTableConfiguration
                    {
                        UseHeaderRow = true
                    }
                };

                // Read the spreadsheet into a DataSet.
                DataSet dataset = reader.AsDataSet(conf);
                // Only the first worksheet is used.
                DataTable table = dataset.Tables[0];

                // Iterate through each row to map the English key to the chosen language.
                foreach (DataRow row in table.Rows)
                {
                    // Get the English key from column 0.
                    string key = row[0]?.ToString()?.Trim() ?? string.Empty;
                    if (string.IsNullOrEmpty(key))
                        continue;

                    // Get the translation from the chosen language column.
                    string translation = row[languageIndex + 1]?.ToString() ?? string.Empty;
                    // A later duplicate key overwrites an earlier one; a key containing '/' or '\'
                    // is not stored, because SetObject finds no intermediate level.
                    _language.SetObject(key, translation);
                }
            }
        }

        private static string[] GetLanguageList()
        {
            // Create a reader and obtain a DataSet with header processing.
            using var stream = File.Open(VXFiles.PathForResource(LANGUAGE_FOLDER, LANGUAGE_FILE), FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            using var reader = ExcelReaderFactory.CreateReader(stream);
            {
                // The header row is read as a row, so Rows[0] holds it.
                var conf = new ExcelDataSetConfiguration
                {
                    ConfigureDataTable = _ => new ExcelDataTableConfiguration
                    {
                        UseHeaderRow = false // Keep the header row as the first row
                    }
                };

                // Read the spreadsheet into a DataSet.
                DataSet dataset = reader.AsDataSet(conf);
                DataTable firstTable = dataset.Tables[0];
                // Reads the cells of the header row, trimmed, up to the first blank cell, then
                // drops the key column, so [key, English, German, "", X] gives [English, German].
                return firstTable.Rows[0].ItemArray.Select(c => c?.ToString()?.Trim() ?? "")
                                                    .TakeWhile(s => !string.IsNullOrWhiteSpace(s))
                                                    .ToArray().Skip(1).ToArray();
            }
        }
    }
}
