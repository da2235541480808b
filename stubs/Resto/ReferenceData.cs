// Stand-in for the back-office server's reference data service and its External* types.
namespace Resto.Data.Integration
{
	public class ReferenceIntegrationService
	{
	}
}
