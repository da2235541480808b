using System;
using System.Globalization;
using pritaLia;

namespace Example
{
	/// <summary>
	/// Does the COM host's part: creates the library's classes as the accounting client does and
	/// calls them with the command line's server URL, login, password and date range.
	/// </summary>
	internal static class Program
	{
		private static int Main(string[] args)
		{
			if (args.Length != 5)
			{
				Console.Error.WriteLine("usage: Example.exe SERVER_URL LOGIN PASSWORD FIRST_DATE LAST_DATE");
				return 2;
			}
			var filter = new DocumentFilter
			{
				DateFrom = DateTime.Parse(args[3], CultureInfo.InvariantCulture),
				DateTo = DateTime.Parse(args[4], CultureInfo.InvariantCulture)
			};
			try
			{
				var invoices = new DocumentLoader().LoadInvoiceData(args[0], args[1], args[2], filter);
				Console.WriteLine("LoadInvoiceData: {0} invoices", invoices == null ? 0 : invoices.InvoiceData.Length);
			}
			catch (Exception e)
			{
				Console.WriteLine("LoadInvoiceData failed: " + e.Message);
			}
			try
			{
				new Integration().Connect(args[0], args[1], args[2]);
				Console.WriteLine("Connect: connected");
			}
			catch (Exception e)
			{
				Console.WriteLine("Connect failed: " + e.Message);
			}
			return 0;
		}
	}
}
