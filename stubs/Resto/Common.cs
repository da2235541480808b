// Stand-in for the server vendor's client framework (Resto.Common and its sub-namespaces): the
// synchronizer contract, date and nullable helpers, client info, document type names, the
// installer's registry key. Only the members the library calls.
using System;
using System.Collections.Generic;
using Resto.Data;

namespace Resto.Common
{
	public interface IEndSynchronizer
	{
	}

	public class EndSyncronizer : IEndSynchronizer
	{
	}

	public interface ISynchronizer
	{
		bool InvokeRequired { get; }
		IEndSynchronizer BeginInvoke(Delegate handler, object arg);
		IEndSynchronizer BeginInvoke(Delegate handler, object arg, params object[] outArgs);
	}

	public static class DateTimeExtensions
	{
		/// <summary>The last tick of the given day.</summary>
		public static DateTime EndOfDay(this DateTime date)
		{
			return date.Date.AddDays(1).AddTicks(-1);
		}
	}

	/// <summary>Names the client program that calls a service.</summary>
	public class ClientInfo
	{
		public string Name { get; private set; }

		public static ClientInfo _1CIntegration()
		{
			return new ClientInfo { Name = "1CIntegration" };
		}
	}
}

namespace Resto.Common.Extensions
{
	public static class NullableExtensions
	{
		/// <summary>The value, or the type's default when there is none.</summary>
		public static T GetValueOrFakeDefault<T>(this T? value) where T : struct
		{
			return value ?? default(T);
		}
	}
}

namespace Resto.Common.Localization
{
	public static class ExternalDocumentTypeLocalization
	{
		private static readonly Dictionary<string, string> names = new Dictionary<string, string>
		{
			{ "PROFIT_TAKING_DOCUMENT", "выручки" },
			{ "OUTGOING_INVOICE", "расходных накладных" },
			{ "WRITEOFF_DOCUMENT", "актов списания" },
			{ "PRODUCTION_DOCUMENT", "актов приготовления" },
			{ "TRANSFORMATION_DOCUMENT", "актов переработки" },
			{ "INTERNAL_TRANSFER", "внутренних перемещений" },
			{ "INCOMING_INVOICE", "приходных накладных" },
			{ "SALES_DOCUMENT", "актов реализации" },
			{ "INCOMING_INVENTORY", "инвентаризаций" },
			{ "RETURNED_INVOICE", "возвратных накладных" },
			{ "INCOMING_RETURNED_INVOICE", "возвратов от покупателей" },
			{ "CASH_FLOW", "движений денежных средств" },
			{ "SESSION_ORDERS", "заказов смены" },
			{ "INCOMING_SERVICE", "актов приема услуг" },
			{ "OUTGOING_SERVICE", "актов оказания услуг" },
			{ "EMPLOYEE_TIME_ACCOUNTING", "учета рабочего времени" },
			{ "EMPLOYEE_TIME_ACCOUNTING_WITH_DAYS_NIGHTS_AND_OTHER_GROUPING", "учета рабочего времени по дням и ночам" },
			{ "DISASSEMBLE_DOCUMENT", "актов разбора" }
		};

		/// <summary>The type's name as the client's messages show it.</summary>
		public static string GetLocalName(this ExternalDocumentType type)
		{
			string name;
			return names.TryGetValue(type._Value, out name) ? name : type._Value;
		}
	}
}

namespace Resto.Common.Deployment
{
	public static class InstallerHelper
	{
		public const string RmsMainRegistryKey = @"Software\Resto\RMS";
	}
}
