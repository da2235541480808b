// Stand-in for the server vendor's client framework (Resto.Framework.Common): logging, errors,
// client notifications and the synchronous service call. Only the members the library calls.
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using log4net;
using Resto.Common;
using Resto.Data;

namespace Resto.Framework.Common
{
	/// <summary>Holds a log4net logger for one type.</summary>
	public class LogWrapper
	{
		public LogWrapper(Type type)
		{
			Log = LogManager.GetLogger(type);
		}

		public ILog Log { get; private set; }
	}

	public class RestoException : Exception
	{
		public RestoException(string message) : base(message) { }
	}

	public enum ProblemSeverity
	{
		INFO,
		WARNING,
		ERROR
	}

	/// <summary>One notification sent to the client.</summary>
	public class ClientNotification
	{
		public ProblemSeverity Severity { get; set; }
		public string Message { get; set; }
		public string Source { get; set; }
		public Exception Exception { get; set; }
	}

	/// <summary>Records every client notification, so a caller can read what was sent.</summary>
	public static class NotificationHelper
	{
		public static readonly List<ClientNotification> Sent = new List<ClientNotification>();

		public static void SendClientNotification(ProblemSeverity severity, string message, string source, Exception exception)
		{
			lock (Sent)
			{
				Sent.Add(new ClientNotification { Severity = severity, Message = message, Source = source, Exception = exception });
			}
		}
	}

	/// <summary>One XmlSerializer per type, built on first use.</summary>
	public static class SerializerCache
	{
		private static readonly Dictionary<Type, XmlSerializer> serializers = new Dictionary<Type, XmlSerializer>();

		public static XmlSerializer GetSerializer(Type type)
		{
			lock (serializers)
			{
				XmlSerializer serializer;
				if (!serializers.TryGetValue(type, out serializer))
				{
					serializer = new XmlSerializer(type);
					serializers.Add(type, serializer);
				}
				return serializer;
			}
		}
	}

	/// <summary>Where the synchronizer that hands service results back is registered.</summary>
	public static class ServiceCall
	{
		public static ISynchronizer Synchronizer { get; set; }
	}

	/// <summary>
	/// A service call to the back-office server. CallSync runs it, refusing while no session is
	/// signed in, and hands its result back through the registered synchronizer.
	/// </summary>
	public class ServiceCall<T>
	{
		private readonly Func<T> body;

		public ServiceCall(Func<T> body)
		{
			this.body = body;
		}

		public T CallSync()
		{
			if (ServerSession.CurrentSession == null)
				throw new RestoException("Not signed in to the server.");
			var synchronizer = ServiceCall.Synchronizer;
			if (synchronizer == null)
				throw new InvalidOperationException("No synchronizer is registered.");
			var value = body();
			var result = default(T);
			synchronizer.BeginInvoke(new Action<T>(r => result = r), value);
			return result;
		}
	}

	public static class Win32KernelObjectsHelper
	{
		public static string GetKernelObjectName(string name, bool global)
		{
			return (global ? @"Global\" : @"Local\") + name;
		}

		public static System.Security.AccessControl.MutexSecurity CreateFullAccessMutexSecurity()
		{
			return new System.Security.AccessControl.MutexSecurity();
		}
	}
}
