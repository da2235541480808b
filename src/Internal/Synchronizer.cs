/*
 * Implements ISynchronizer by running the handler immediately on the calling thread and returning
 * a new EndSyncronizer.
 */
using System;
using Resto.Common;

namespace pritaLia.Internal
{
	internal sealed class Synchronizer : ISynchronizer
	{
		public bool InvokeRequired
		{
			get { return true; }
		}

		public IEndSynchronizer BeginInvoke(Delegate handler, object arg)
		{
			handler.DynamicInvoke(arg);
			return new EndSyncronizer();
		}

		public IEndSynchronizer BeginInvoke(Delegate handler, object arg, params object[] outArgs)
		{
			// The handler receives two arguments: arg, and the whole outArgs array as a single
			// argument.
			handler.DynamicInvoke(arg, outArgs);
			return new EndSyncronizer();
		}
	}
}
