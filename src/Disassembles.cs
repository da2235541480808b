/*
 * Wraps a list of IDisassemble documents for COM clients through IDisassembles. The Documents
 * array, the clear and add methods and the first/next pair all delegate to the DocumentsInternal
 * list made in the constructor.
 */
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("E6D118A1-AB16-45C4-8283-34457068EA64")]
	public class Disassembles : IDisassembles
	{
		public Disassembles() { DocumentsInternal = new ListAsArray<IDisassemble>(); }

		/// <summary>
		/// Its setter is internal, so assembly code may swap the list; every public member here
		/// then works on the new one.
		/// </summary>
		internal ListAsArray<IDisassemble> DocumentsInternal { get; set; }

		public IDisassemble[] Documents { get { return DocumentsInternal.Values; } set { DocumentsInternal.Set(value); } }

		public void DocumentsClearArray()
		{
			DocumentsInternal.Clear();
		}

		public void DocumentsAddItem(IDisassemble item)
		{
			DocumentsInternal.Add(item);
		}

		public IDisassemble DocumentsGetFirstElement()
		{
			return DocumentsInternal.GetFirst();
		}

		public IDisassemble DocumentsGetNextElement()
		{
			return DocumentsInternal.GetNext();
		}
	}
}
