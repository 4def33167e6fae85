/*
 * The settings dictionary (JSON in, key paths, typed getters) and the language workbook.
 */
using System.Drawing;
using System.IO.Compression;
using System.Security;
using Xunit;
using ZENVONEX.Common;

namespace ZENVONEX.Tests
{
    public class CommonTests
    {
        [Fact]
        public void DictionaryReadsJsonThroughKeyPaths()
        {
            var setup = new VXDictionary("/* comment */ { \"start_button\": { \"color_enable\": [0, 0.5, 1], \"size\": [40], \"name\": \"go\" }, \"count\": 3, \"list\": \"1,,x,4\" }");

            Assert.Equal(Color.FromArgb(255, 0, 127, 255), setup.GetColor("start_button/color_enable"));
            Assert.Equal(new Size(40, 40), setup.GetSize("start_button\\size"));
            Assert.Equal("go", setup.GetString("start_button/name"));
            Assert.Equal("none", setup.GetString("start_button/missing/name", "none"));
            Assert.Equal(3, setup.GetValue("count", 0));
            Assert.Equal(new List<int> { 1, 0, 0, 4 }, setup.GetList<int>("list"));

            setup.SetObject("start_button/color_disable", Color.FromArgb(10, 20, 30));
            setup.SetObject("nowhere/color", Color.Red);
            var copy = new VXDictionary(setup.Content());
            Assert.Equal(Color.FromArgb(10, 20, 30), copy.GetColor("start_button/color_disable"));
            Assert.Null(copy.GetObject("nowhere"));
            Assert.Empty(new VXDictionary("{ broken"));
        }

        [Fact]
        public void LanguageWorkbookGivesLanguagesAndTranslations()
        {
            string folder = Path.Combine(Path.GetTempPath(), "vx-language-" + Guid.NewGuid().ToString("N"));
            WriteWorkbook(Path.Combine(folder, "Resources", "Language", "KLF_150_language.xlsx"),
                new[] { "key", "English", "Deutsch" },
                new[] { "navigation_back", "Back", "Zurück" },
                new[] { "language", "English", "Deutsch" },
                new[] { "dialog_text", "  Line 1\\nLine 2", "Zeile" });
            VXFiles.SetStartupPath(folder);

            Assert.Equal(new[] { "English", "Deutsch" }, VXLanguage.LanguageList);
            VXLanguage.SelectLanguage("Deutsch");
            Assert.Equal("Zurück", VXLanguage.Translate("navigation_back"));
            Assert.Equal("missing_key", VXLanguage.Translate("missing_key"));
            VXLanguage.SelectLanguage("Klingon");
            Assert.Equal("Line 1\nLine 2", VXLanguage.Translate("dialog_text"));
        }

        // A minimal .xlsx: one worksheet of inline strings.
        internal static void WriteWorkbook(string path, params string[][] rows)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path)!);
            using var zip = ZipFile.Open(path, ZipArchiveMode.Create);
            void Add(string name, string text)
            {
                using var writer = new StreamWriter(zip.CreateEntry(name).Open());
                writer.Write("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + text);
            }
            const string main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
            const string rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
            Add("[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
            Add("_rels/.rels", $"<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"{rel}/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
            Add("xl/workbook.xml", $"<workbook xmlns=\"{main}\" xmlns:r=\"{rel}\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
            Add("xl/_rels/workbook.xml.rels", $"<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"{rel}/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
            string data = string.Concat(rows.Select((row, r) => $"<row r=\"{r + 1}\">" + string.Concat(row.Select((cell, c) => $"<c r=\"{(char)('A' + c)}{r + 1}\" t=\"inlineStr\"><is><t xml:space=\"preserve\">{SecurityElement.Escape(cell)}</t></is></c>")) + "</row>"));
            Add("xl/worksheets/sheet1.xml", $"<worksheet xmlns=\"{main}\"><sheetData>{data}</sheetData></worksheet>");
        }
    }
}
