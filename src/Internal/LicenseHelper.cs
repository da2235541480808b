/*
 * Makes sure a license connection id is registered with the license service for the current
 * server, and keeps it in the current user's registry for later runs. CheckLicense first sets up
 * the shared license client once, then tries the stored id and asks the service to confirm it for
 * module 300. If no stored id is accepted, it requests a new connection and saves it. Every
 * registry read and write goes through DoSync, which holds a machine-wide named mutex.
 */
using System;
using System.Threading;
using Microsoft.Win32;
using Resto.Common.Deployment;
using Resto.Common.Licensing;
using Resto.Data;
using Resto.Framework.Common;
using Resto.Licensing.Client;
namespace pritaLia.Internal {
	internal static class LicenseHelper {
		const string DefaultConnectionValueName = "LicenseConnectionId_1C";
		const string Braratro1CIntegrationConnectionsKeyName = @"Software\Resto\braratro1CIntegration\LicenseConnections";
		static RmsLicenseServiceAdapter licenseServiceAdapter;
		static bool inited;
		/// <summary>
		/// Must run before LicenseServiceInstance.Instance is used. It sets that shared instance
		/// only once per process.
		/// </summary>
		static void CheckInited() {
			if(inited) 
				return;
			LicenseServiceInstance.Instance = LicenseServiceClient.CreateCustomCached(new NonCachedLicenseInformationAccessor());
			licenseServiceAdapter = new RmsLicenseServiceAdapter(LicenseServiceInstance.Instance);
			inited = true;
		}
		public static void CheckLicense() {
			CheckInited();
			var serverUrl = ServerSession.CurrentSession.ServerUrl;
			
			// If no id is stored, or the service rejects it, control falls through to request a
			// fresh connection.
			if(TryReadLicenseConnectionFromRegistry(serverUrl, out var licenseConnection) && LicenseServiceInstance.Instance.IsValidConnectionIdForModule(300, licenseConnection)) 
				return;
				
			licenseConnection = Guid.NewGuid();
			// Any status other than OK throws, so nothing is written to the registry unless the
			// service grants the connection.
			var response = LicenseServiceInstance.Instance.GetPluralConnection(300, licenseConnection, false);
			if(response.Status != GetConnectionsResponse.ResponseStatus.OK)
				throw new RestoException($"Can not get license connection for {serverUrl}: {response}");
			WriteLicenseConnectionToRegistry(serverUrl, licenseConnection);
		}
		static bool TryReadLicenseConnectionFromRegistry(string serverUrl, out Guid licenseConnectionId) {
			byte[] defaultConnectionIdBytes = null;
			string serverConnectionIdString = null;
			DoSync(rmsKey => {
					defaultConnectionIdBytes = (byte[])rmsKey.GetValue(DefaultConnectionValueName);
				}, connectionsKey => {
					serverConnectionIdString = (string)connectionsKey.GetValue(serverUrl);
				});
			// The id stored for this server URL takes priority over the default binary value,
			// which is only a fallback.
			if(serverConnectionIdString != null) {
				licenseConnectionId = new Guid(serverConnectionIdString);
				return true;
			}
			if(defaultConnectionIdBytes != null) {
				licenseConnectionId = new Guid(defaultConnectionIdBytes);
				return true;
			}
			licenseConnectionId = Guid.Empty;
			return false;
		}
		static void WriteLicenseConnectionToRegistry(string serverUrl, Guid licenseConnection) {
			DoSync(rmsKey => {
					// The default value is overwritten each time, so the fallback is always the
					// latest connection granted for any server.
					rmsKey.SetValue(DefaultConnectionValueName, licenseConnection.ToByteArray(), RegistryValueKind.Binary);
				}, connectionsKey => {
					connectionsKey.SetValue(serverUrl, licenseConnection.ToString(), RegistryValueKind.String);
				});
		}
		static void DoSync(Action<RegistryKey> actionOnRms, Action<RegistryKey> actionOnConnections) {
			bool started;
			// The named mutex is shared across processes. Waiting longer than 10 seconds throws
			// rather than touching the registry without it.
			var mutex = new Mutex(false, Win32KernelObjectsHelper.GetKernelObjectName("IntegrationLicenseSyncObj", true), out started, Win32KernelObjectsHelper.CreateFullAccessMutexSecurity());
			if(!mutex.WaitOne(TimeSpan.FromSeconds(10)))
				throw new RestoException("Can not access to 'IntegrationLicenseSyncObj'");
			try {
				var rmsKeyName = InstallerHelper.RmsMainRegistryKey;
				// CreateSubKey opens the key, or creates it if it is missing, so reads do not fail
				// on a first run.
				using(var rmsKey = Registry.CurrentUser.CreateSubKey(rmsKeyName))
					actionOnRms(rmsKey);
				using(var connectionsKey = Registry.CurrentUser.CreateSubKey(Braratro1CIntegrationConnectionsKeyName))
					actionOnConnections(connectionsKey);
			} finally {
				mutex.ReleaseMutex();
			}
		}
	}
}
