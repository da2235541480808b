/*
 * Exposes reference-data transfers to COM callers: importing nomenclature, groups, products,
 * choice bindings, price lists and assembly charts, and exporting nomenclature, price lists and
 * assembly charts. Each import casts its interface argument to the concrete class, logs a count,
 * converts it with Adapter.Convert and calls the matching ReferenceIntegrationService method
 * through CallSync; each export calls the service and converts the result back.
 * IntegrationBase.Init runs once in the static constructor. A failure inside each method's try
 * block is logged, reported through NotificationHelper and rethrown.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;
using Resto.Common;
using Resto.Data;
using Resto.Framework.Common;
using log4net;

namespace pritaLia
{
    /// <summary>
    /// With ClassInterfaceType.None COM sees only the members of IIntegration, and the Guid is the
    /// class identifier COM clients create it by.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("82AE6C19-952E-489d-A0AB-F7D01C3595DD")]
    [ComVisible(true)]
    public class Integration : IIntegration
    {
        #region Logging

        /// <summary>
        /// One wrapper shared by all instances; Log reads its Log property on each use rather than
        /// caching it.
        /// </summary>
        private static readonly LogWrapper logWrapper = new LogWrapper(typeof (Integration));
        private static ILog Log { get { return logWrapper.Log; } }

        #endregion

        /// <summary>
        /// Full type name, passed to every client notification as its source.
        /// </summary>
        private readonly string className;

        /// <summary>
        /// Runs once per application domain before the first instance is built or any static member
        /// is used; if Init throws, this and every later use of the type fails with
        /// TypeInitializationException.
        /// </summary>
        static Integration()
        {
            IntegrationBase.Init();
        }

        public Integration()
        {
            className = GetType().FullName;
            Log.Debug("reference.Integration constructor called");
            // The version comes from the file at the path the assembly was loaded from, so the log
            // shows which DLL on disk is running.
            var fileVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion;
            Log.InfoFormat("Dll Version: {0}", fileVersion);
        }

        public void Connect(string server, string login, string password)
        {
            try
            {
                IntegrationBase.ConnectToServer(server, login, password);
            }
            catch (Exception exception)
            {
                Log.Error("Error connect.", exception);
                // The notification names server and login but leaves the password out.
                NotificationHelper.SendClientNotification(ProblemSeverity.ERROR, String.Format("Ошибка соеденения с сервером [{0}], login: [{1}]", server, login), className, exception);
                // throw; rethrows the caught exception with its original stack trace, so the
                // caller still sees the failure after logging and notification.
                throw;
            }
        }

        public void ImportNomenclature(INomenclature inomenclature, int importType)
        {
            // The cast runs before try, so a caller passing some other INomenclature
            // implementation gets InvalidCastException without the log entry or notification.
            var nomenclature = (Nomenclature)inomenclature;
            try
            {
                // For 2 groups and 10 items this logs groups: 2, items: 10, computed before
                // anything is sent.
                Log.InfoFormat("ImportNomenclature, groups: {0}, items: {1}, importType: {2}",
                    nomenclature.GroupsInternal.Values.Count(), nomenclature.ItemsInternal.Values.Count(), importType);
                // Adapter.Convert turns the whole nomenclature into the service form in one call;
                // Log.Info below runs only if CallSync returns without throwing.
                TransferServiceClientFactory.ReferenceIntegrationService.ImportNomenclature(ClientInfo._1CIntegration(), Adapter.Convert(nomenclature), importType).CallSync();
                Log.Info("Imported");
            }
            catch (Exception exception)
            {
                Log.Error("Error exporting.", exception);
                NotificationHelper.SendClientNotification(ProblemSeverity.ERROR, "Ошибка импорта номенклатуры", className, exception);
                throw;
            }
        }

        public void ImportGroups(INomenclature inomenclature, int importType)
        {
            var nomenclature = (Nomenclature)inomenclature;
            try
            {
                Log.InfoFormat("ImportMenuGroups, groups: {0}, importType: {1}",
                    nomenclature.GroupsInternal.Values.Count(), importType);
                // Only the groups are sent; each is cast to MenuGroup, and ToList runs every cast
                // and conversion before the service call, so one wrong element throws inside try
                // and stops the import before anything is sent.
                TransferServiceClientFactory.ReferenceIntegrationService.ImportGroups(ClientInfo._1CIntegration(),
                                                               nomenclature.GroupsInternal.Values.Select(x=>Adapter.Convert((MenuGroup)x)).ToList(),
                                                               importType).CallSync();
                Log.Info("Imported");
            }
            catch (Exception exception)
            {
                Log.Error("Error exporting.", exception);
                NotificationHelper.SendClientNotification(ProblemSeverity.ERROR, "Ошибка импорта номенклатуры", className, exception);
                throw;
            }
        }

        public void ImportProducts(INomenclature inomenclature, bool importChoiceBindings, int importType)
        {
            var nomenclature = (Nomenclature)inomenclature;
            try
            {
                // Items only: the groups of the nomenclature are not sent by this method.
                Log.InfoFormat("ImportProducts, items: {0}, importType: {1}", nomenclature.ItemsInternal.Values.Count(), importType);
                // Every item value must be a MenuItem. importChoiceBindings is passed through
                // unchanged and decides whether modifier bindings are imported along with the
                // products.
                TransferServiceClientFactory.ReferenceIntegrationService.ImportProducts(ClientInfo._1CIntegration(),
                                                                nomenclature.ItemsInternal.Values.Select(x => Adapter.Convert((MenuItem)x)).ToList(),
                                                                importChoiceBindings, importType).CallSync();
                Log.Info("Imported");
            }
            catch (Exception exception)
            {
                Log.Error("Error exporting.", exception);
                NotificationHelper.SendClientNotification(ProblemSeverity.ERROR, "Ошибка импорта номенклатуры", className, exception);
                throw;
            }
        }

        public void ImportChoiceBindings(IChoiceBindingInfoList ichoiceBindingList)
        {
            var choiceBindingList = (ChoiceBindingInfoList)ichoiceBindingList;
            try
            {
                Log.InfoFormat("ImportChoiceBindings, items: {0}", choiceBindingList.ItemsInternal.Values.Count());
                // Each element must be a ChoiceBindingInfo, and ToList converts them all before
                // the service call.
                TransferServiceClientFactory.ReferenceIntegrationService.ImportChoiceBindings(ClientInfo._1CIntegration(),
                                                                           choiceBindingList.Items.Select(x=>Adapter.Convert((ChoiceBindingInfo)x)).ToList()).CallSync();
                Log.Info("Imported");
            }
            catch (Exception exception)
            {
                Log.Error("Error exporting.", exception);
                NotificationHelper.SendClientNotification(ProblemSeverity.ERROR, "Ошибка импорта номенклатуры", className, exception);
                throw;
            }
        }

        public INomenclature ExportNomenclature(bool includeDeleted)
        {
            try
            {
                Log.InfoFormat("ExportMenuGroups, includeDeleted: {0}", includeDeleted);
                // includeDeleted goes to the service unchanged; groups and menu items come back
                // together in one object.
                var nomenclature = TransferServiceClientFactory.ReferenceIntegrationService.ExportNomenclature(null, includeDeleted).CallSync();
                Log.InfoFormat("Exported, groups: {0}, menuItems: {1}", nomenclature.Groups.Count, nomenclature.MenuItems.Count);
                // The service object is converted back into the COM-visible nomenclature returned
                // to the caller.
                return Adapter.Convert(nomenclature);
            }
            catch (Exception exception)
            {
                Log.Error("Error exporting.", exception);
                NotificationHelper.SendClientNotification(ProblemSeverity.ERROR, "Ошибка выгрузки номенклатуры", className, exception);
                throw;
            }
        }

        public void ImportPriceList(ITreeMenuChangeDocument idocument)
        {
            var document = (TreeMenuChangeDocument)idocument;
            try
            {
                Log.InfoFormat("ImportPriceList, items: {0}", document.ItemsInternal.Values.Count());
                // The whole document with its items is converted by the Adapter.Convert overload
                // chosen by its TreeMenuChangeDocument type.
                TransferServiceClientFactory.ReferenceIntegrationService.ImportPriceList(ClientInfo._1CIntegration(), Adapter.Convert(document)).CallSync();
                Log.Info("Imported");
            }
            catch (Exception exception)
            {
                Log.Error("Error exporting.", exception);
                NotificationHelper.SendClientNotification(ProblemSeverity.ERROR, "Ошибка импорта прайс-листа", className, exception);
                throw;
            }
        }

        public ITreeMenuChangeDocument ExportPriceList(string number)
        {
            try
            {
                Log.InfoFormat("ExportPriceList, number: {0}", number);
                // number picks the price list document to fetch and is passed as given, including
                // null or empty.
                var saleDocument = TransferServiceClientFactory.ReferenceIntegrationService.ExportPriceList(ClientInfo._1CIntegration(), number).CallSync();
                Log.Info("Exported");
                return Adapter.Convert(saleDocument);
            }
            catch (Exception exception)
            {
                Log.Error("Error exporting.", exception);
                NotificationHelper.SendClientNotification(ProblemSeverity.ERROR, "Ошибка импорта прайс-листа", className, exception);
                throw;
            }
        }

        public void ImportAssemblyCharts(IAssemblyChartList iassemblyCharts)
        {
            var assemblyCharts = (AssemblyChartList)iassemblyCharts;
            try
            {
                Log.InfoFormat("ImportAssemblyCharts, items: {0}", assemblyCharts.ItemsInternal.Values.Count());
                // Each element of Items must be an AssemblyChart, and ToList converts every chart
                // before the service is called, so one bad element stops the whole import.
                TransferServiceClientFactory.ReferenceIntegrationService.ImportAssemblyCharts(ClientInfo._1CIntegration(),
                                                                           assemblyCharts.Items.Select(x => Adapter.Convert((AssemblyChart)x)).ToList()).CallSync();
                Log.Info("Imported");
            }
            catch (Exception exception)
            {
                Log.Error("Error exporting.", exception);
                NotificationHelper.SendClientNotification(ProblemSeverity.ERROR, "Ошибка импорта технологических карты", className, exception);
                throw;
            }
        }

        public IAssemblyChartList ExportAssemblyCharts(bool allHistory)
        {
            try
            {
                Log.InfoFormat("ExportAssemblyCharts, allHistory: {0}", allHistory);
                // allHistory is passed through to the service unchanged and decides nothing else
                // in this method.
                var assemblyCharts = TransferServiceClientFactory.ReferenceIntegrationService.ExportAssemblyCharts(ClientInfo._1CIntegration(), allHistory).CallSync();
                Log.Info("Exported");
                // A fresh list holds the result, so nothing is shared between calls or with
                // earlier exports.
                var result = new AssemblyChartList();
                // Adapter.Convert as a method group binds to the overload whose parameter matches
                // the service's element type, turning each service chart into an IAssemblyChart;
                // Set receives a List here where the Items setter passes an array.
                result.ItemsInternal.Set(assemblyCharts.Select(Adapter.Convert).ToList());
                return result;
            }
            catch (Exception exception)
            {
                Log.Error("Error exporting.", exception);
                NotificationHelper.SendClientNotification(ProblemSeverity.ERROR, "Ошибка импорта технологических карты", className, exception);
                throw;
            }
        }
    }
}
