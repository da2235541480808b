using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	/// <summary>
	/// Read-only COM collection of outgoing service documents, filled only through the internal array
	/// field.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("CFB5DA13-065E-4EE1-8EEF-253B399284BF")]
	public class OutgoingServices : IOutgoingServices
	{
		internal ListAsArray<IOutgoingServiceData> array;

		public OutgoingServices()
		{
			array = new ListAsArray<IOutgoingServiceData>();
		}

		public IOutgoingServiceData[] OutgoingServiceData
		{
			get { return array.Values; }
		}

		public IOutgoingServiceData GetFirstOutgoingServiceData()
		{
			return array.GetFirst();
		}

		public IOutgoingServiceData GetNextOutgoingServiceData()
		{
			return array.GetNext();
		}
	}
}
