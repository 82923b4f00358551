// Stand-in for Excel's automation interface (Microsoft.Office.Interop.Excel): Excel is a host program
// that this machine lacks, and its interface needs COM, which Mono has not. No Excel and no COM stand
// behind it: it keeps the cells that the code sets, with only the members that the code calls, and
// SaveAs writes them to the file it is given, a line for each row and the cells separated by tabs
// (a file that Excel also opens).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
	public class Application
	{
		public Workbooks Workbooks { get; } = new Workbooks();

		public void Quit()
		{
		}
	}

	public class ApplicationClass : Application
	{
	}

	public class Workbooks
	{
		public Workbook Add(object Template)
		{
			return new Workbook();
		}
	}

	public class Workbook
	{
		public Sheets Sheets { get; } = new Sheets();

		public void Close(object SaveChanges, object Filename, object RouteWorkbook)
		{
		}
	}

	// A new workbook holds one sheet, "Sayfa1", found by its name whatever its case.
	public class Sheets
	{
		private readonly Dictionary<string, Worksheet> sheets = new Dictionary<string, Worksheet>(StringComparer.CurrentCultureIgnoreCase) { { "Sayfa1", new Worksheet() } };

		public object this[object Index] => sheets[(string)Index];
	}

	public class Worksheet
	{
		public Cells Cells { get; } = new Cells();

		public void SaveAs(string Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
		{
			int rows = Cells.values.Keys.Select(cell => cell.Item1).DefaultIfEmpty(0).Max();
			IEnumerable<string> lines = Enumerable.Range(1, rows).Select(row =>
			{
				int columns = Cells.values.Keys.Where(cell => cell.Item1 == row).Select(cell => cell.Item2).DefaultIfEmpty(0).Max();
				return string.Join("\t", Enumerable.Range(1, columns).Select(column =>
				{
					object value;
					Cells.values.TryGetValue(Tuple.Create(row, column), out value);
					return Convert.ToString(value);
				}));
			});
			File.WriteAllLines(Filename, lines, Encoding.UTF8);
		}
	}

	public class Cells
	{
		internal readonly Dictionary<Tuple<int, int>, object> values = new Dictionary<Tuple<int, int>, object>();

		public object this[int RowIndex, int ColumnIndex]
		{
			set { values[Tuple.Create(RowIndex, ColumnIndex)] = value; }
		}
	}
}
