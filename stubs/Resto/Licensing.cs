// Stand-in for the licence server and its client. It always refuses: no connection id is valid
// and no new connection is granted.
using System;
using Resto.Licensing.Client;

namespace Resto.Common.Licensing
{
	public interface ILicenseService
	{
		bool IsValidConnectionIdForModule(int moduleId, Guid connectionId);
		GetConnectionsResponse GetPluralConnection(int moduleId, Guid connectionId, bool force);
	}

	/// <summary>The licence service the process uses.</summary>
	public static class LicenseServiceInstance
	{
		public static ILicenseService Instance { get; set; }
	}

	public class RmsLicenseServiceAdapter
	{
		public RmsLicenseServiceAdapter(ILicenseService service)
		{
			Service = service;
		}

		public ILicenseService Service { get; private set; }
	}
}

namespace Resto.Licensing.Client
{
	using Resto.Common.Licensing;

	public class NonCachedLicenseInformationAccessor
	{
	}

	public class GetConnectionsResponse
	{
		public enum ResponseStatus
		{
			OK,
			REFUSED
		}

		public ResponseStatus Status { get; set; }

		public override string ToString()
		{
			return "status " + Status + ": the licence server grants no connection";
		}
	}

	public class LicenseServiceClient : ILicenseService
	{
		public static ILicenseService CreateCustomCached(NonCachedLicenseInformationAccessor accessor)
		{
			return new LicenseServiceClient();
		}

		public bool IsValidConnectionIdForModule(int moduleId, Guid connectionId)
		{
			return false;
		}

		public GetConnectionsResponse GetPluralConnection(int moduleId, Guid connectionId, bool force)
		{
			return new GetConnectionsResponse { Status = GetConnectionsResponse.ResponseStatus.REFUSED };
		}
	}
}
