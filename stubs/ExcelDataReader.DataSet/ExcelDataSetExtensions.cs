/*
 * Stand-in for the package ExcelDataReader.DataSet (not served here): only the members that
 * VXLanguage calls. AsDataSet reads every worksheet of an IExcelDataReader into a DataTable of
 * string-or-object cells, taking the first row as the column names when UseHeaderRow is set.
 */
using System.Data;

namespace ExcelDataReader
{
    public class ExcelDataTableConfiguration
    {
        public bool UseHeaderRow { get; set; }
    }

    public class ExcelDataSetConfiguration
    {
        public Func<IExcelDataReader, ExcelDataTableConfiguration>? ConfigureDataTable { get; set; }
    }

    public static class ExcelDataReaderExtensions
    {
        public static DataSet AsDataSet(this IExcelDataReader reader, ExcelDataSetConfiguration? configuration = null)
        {
            var dataSet = new DataSet();
            do
            {
                var tableConfiguration = configuration?.ConfigureDataTable?.Invoke(reader) ?? new ExcelDataTableConfiguration();
                var table = new DataTable(reader.Name);
                bool first = true;
                while (reader.Read())
                {
                    for (int column = table.Columns.Count; column < reader.FieldCount; column++)
                    {
                        string name = first && tableConfiguration.UseHeaderRow ? reader.GetValue(column)?.ToString() ?? "" : "";
                        if (name.Length == 0 || table.Columns.Contains(name))
                        {
                            name = "Column" + column;
                        }
                        // Every column is typed object here, and there is no UseColumnDataType
                        // option; the library sets each column's type from its cells by default.
                        table.Columns.Add(name, typeof(object));
                    }
                    if (first && tableConfiguration.UseHeaderRow)
                    {
                        first = false;
                        continue;
                    }
                    first = false;
                    var row = table.NewRow();
                    for (int column = 0; column < reader.FieldCount; column++)
                    {
                        row[column] = reader.GetValue(column) ?? DBNull.Value;
                    }
                    table.Rows.Add(row);
                }
                dataSet.Tables.Add(table);
            } while (reader.NextResult());
            return dataSet;
        }
    }
}
