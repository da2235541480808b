using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	/// <summary>
	/// Read-only COM collection of incoming service documents, filled only through the internal array
	/// field.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("EE47F9E9-36E1-4553-9333-DA2348AE14B4")]
	public class IncomingServices : IIncomingServices
	{
		internal ListAsArray<IIncomingServiceData> array;

		public IncomingServices()
		{
			array = new ListAsArray<IIncomingServiceData>();
		}

		public IIncomingServiceData[] IncomingServiceData
		{
			get { return array.Values; }
		}

		public IIncomingServiceData GetFirstIncomingServiceData()
		{
			return array.GetFirst();
		}

		public IIncomingServiceData GetNextIncomingServiceData()
		{
			return array.GetNext();
		}
	}
}
