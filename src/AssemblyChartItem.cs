/*
 * Describes one line of an assembly chart: the ingredient product, its gross, net and optional out
 * weights, a store specification code and a list of department strings. Weights are kept as
 * decimals behind double properties, and Departments and the Departments* methods share the one
 * DepartmentsInternal list.
 */
using System;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("F63CE165-12BF-4B41-8957-81ADD36A4D05")]
    [ComVisible(true)]
    public class AssemblyChartItem : IAssemblyChartItem
    {
        public AssemblyChartItem()
        {
            DepartmentsInternal = new ListAsArray<string>();
        }

        public string ProductId { get; set; }
        public string ProductArticle { get; set; }

        internal decimal GrossWeightInternal { get; set; }
        /// <summary>
        /// A weight of 0.125 passes through Convert.ToDecimal as 0.125m, while NaN or infinity
        /// throws OverflowException here.
        /// </summary>
        public double GrossWeight { get { return (double)GrossWeightInternal; } set { GrossWeightInternal = Convert.ToDecimal(value); } }

        internal decimal NetWeightInternal { get; set; }
        public double NetWeight { get { return (double)NetWeightInternal; } set { NetWeightInternal = Convert.ToDecimal(value); } }

        internal decimal? NullableOutWeight { get; set; }
        /// <summary>
        /// Reads 0 while no out weight was assigned; OutWeightHasValue separates that from an
        /// explicit 0, and no public member clears it again.
        /// </summary>
        public double OutWeight { get { return (double)(NullableOutWeight ?? 0); } set { NullableOutWeight = Convert.ToDecimal(value); } }
        public bool OutWeightHasValue { get { return NullableOutWeight.HasValue; } }

        public int StoreSpecification { get; set; }

        internal ListAsArray<string> DepartmentsInternal { get; set; }
        public string[] Departments { get { return DepartmentsInternal.Values; } set { DepartmentsInternal.Set(value); } }
        public void DepartmentsClearArray() { DepartmentsInternal.Clear(); }
        public void DepartmentsAddItem(string item) { DepartmentsInternal.Add(item); }
        public string DepartmentsGetFirstElement() { return DepartmentsInternal.GetFirst(); }
        public string DepartmentsGetNextElement() { return DepartmentsInternal.GetNext(); }
    }
}
