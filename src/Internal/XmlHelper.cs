/*
 * Saves and loads XML-serialized objects to files, optionally wrapped in an encrypted container,
 * and parses and formats decimals and dates in fixed formats. The static constructor runs
 * InitCrypter, which first looks in IntegrationServerSettings.xml beside the assembly for an
 * "uploader" plugin with crypto settings, then in the assembly's own config file, and falls back
 * to NoneCrypter. Save and load choose the raw path only when Crypter is null, which after
 * initialization happens only if it is later set to null. Reading a file that is not a valid
 * container falls back to a raw read.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Resto.Framework.Common;
using Resto.Framework.Common.Crypto;
using log4net;

namespace pritaLia.Internal
{
	/// <summary>
	/// Класс-помощник сериализации
	/// </summary>
	internal static class XmlHelper
	{
		/// <summary>
		/// Four-digit year followed by two-digit month, day, hour, minute and second with no
		/// separators, 14 characters in all.
		/// </summary>
		internal static readonly string ComDateFormat = "yyyyMMddHHmmss";

		/// <summary>
		/// Loading accepts three or four fractional-second digits after a colon. Saving always
		/// writes the first format.
		/// </summary>
		internal static readonly string[] FullDateTimeFormats = new []
			{
				@"yyyy-MM-dd\THH:mm:ss:fff",
				@"yyyy-MM-dd\THH:mm:ss:ffff",
			};

		internal static readonly string SimpleDateFormat = "yyyy-MM-dd";

		internal static readonly string[] SimpleDateFormats = new []
			{
				SimpleDateFormat
			};

		private static readonly LogWrapper logWrapper = new LogWrapper(typeof(XmlHelper));

		private static ILog Log
		{
			get
			{
				return logWrapper.Log;
			}
		}

		private static CrypterBase crypter;

		internal static CrypterBase Crypter
		{
			get
			{
				return crypter;
			}
			set
			{
				if (value == null)
				{
					Log.Debug("Crypter reseted. Will be used raw mode file writing/reading.");
				}
				crypter = value;
			}
		}

		/// <summary>
		/// Number format for SaveDecimal. The static constructor clears its group separator, so no
		/// thousands separator is written.
		/// </summary>
		internal static NumberFormatInfo nfi = new CultureInfo("en-US", false).NumberFormat;

		static XmlHelper()
		{
			// The crypter is chosen once, when the type is first used, before any save or load can
			// run.
			InitCrypter();
			nfi.NumberGroupSeparator = "";
		}

		internal static void InitCrypter()
		{
			//пытаемся проиницилизировать crypter из IntegrationServerSettings.xml
			string settingsFileName = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\IntegrationServerSettings.xml";
			if (File.Exists(settingsFileName))
			{
				try
				{
					XmlDocument settings = new XmlDocument();
					settings.Load(settingsFileName);
					int i = 1;
					// XPath positions start at 1. The loop walks plugin[1], plugin[2], and so on,
					// and stops at the first index without a modeType attribute or at the first
					// uploader plugin that yields a crypter.
					while (true)
					{
						string rootPath = "//httpServerSettings//plugins//plugin[" + i + "]//settings";
						var modeType = settings.SelectSingleNode(rootPath + "//mode//@modeType");
						if (modeType == null)
						{
							// больше нет плагинов
							break;
						}
						if (modeType.Value == "uploader")
						{
							// Найден плагин выгрузки
							var cryptoSettingsNode = settings.SelectSingleNode(rootPath + "//cryptoSettings");
							if (cryptoSettingsNode != null)
							{
								Crypter = CrypterBase.InitFromSettings(cryptoSettingsNode);
								// If InitFromSettings returns null, the search continues with the
								// next plugin.
								if (Crypter != null)
								{
									// crypter на нужным нам интегратском плагине
									break;
								}
							}
						}
						i++;
					}
				}
				catch (Exception ex)
				{
					// Errors are logged and not rethrown, so a broken settings file ends in the
					// NoneCrypter fallback below.
					Log.Error("Unhandled exception has been throw on crypter initialization: " + ex);
				}
			}
			else
			{
				// legacy-режим
				// ищем настройки шифрования в конфиг-файле сборки
				string configFileName = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
				configFileName += "\\braratroCoffeHouseInterface.dll.config";
				Log.Debug("Load config from: " + configFileName);
				if (File.Exists(configFileName))
				{
					try
					{
						XmlDocument settings = new XmlDocument();
						settings.Load(configFileName);
						if (settings.DocumentElement != null)
						{
							var cryptoSettingsNode = settings.DocumentElement.SelectSingleNode("cryptoSettings");
							if (cryptoSettingsNode != null)
							{
								Crypter = CrypterBase.InitFromSettings(cryptoSettingsNode);
							}
						}
					}
					catch (Exception ex)
					{
						Log.Error("Unhandled exception has been throw on crypter initialization: " + ex);
					}
				}
			}

			// After this step Crypter is never null, whichever settings source was used or failed.
			if (Crypter == null)
			{
				Log.Debug("Crypter not initialized. Will be used noncrypted containers.");
				Crypter = new NoneCrypter();
			}
			else
			{
				Log.Debug("Crypter initialized from settings: " + Crypter.GetType().Name);
			}
		}

		private static void SaveXmlClassRaw(string fileName, System.Xml.Serialization.XmlSerializer serializer, object data)
		{
			// FileMode.Create replaces any existing file at that path.
			using (Stream stream = new FileStream(fileName, FileMode.Create))
			{
				serializer.Serialize(stream, data);
			}
		}

		private static void SaveXmlClassCrypted(string fileName, System.Xml.Serialization.XmlSerializer serializer, object data)
		{
			byte[] dataBytes;

			// The object is serialized into memory first, so the container writer receives the
			// complete byte array.
			using (MemoryStream ms = new MemoryStream())
			{
				serializer.Serialize(ms, data);
				ms.Position = 0;
				dataBytes = ms.ToArray();
			}

			string errString;
			if (!CryptoContainerHelper.WriteContainer(Crypter, dataBytes, out errString, fileName, data.GetType()))
			{
				// This exception is caught by SaveXmlClass, which then returns false.
				throw new RestoException(errString);
			}
		}

		/// <summary>
		/// Returns true on success. Any failure is logged and gives false instead of an exception.
		/// </summary>
		internal static bool SaveXmlClass<T>(string fileName, T data)
		{
			try
			{
				// The serializer comes from SerializerCache and is not built on each call.
				System.Xml.Serialization.XmlSerializer serializer = SerializerCache.GetSerializer(typeof(T));
				if (Crypter == null)
				{
					SaveXmlClassRaw(fileName, serializer, data);
				}
				else
				{
					SaveXmlClassCrypted(fileName, serializer, data);
				}
				return true;
			}
			catch (Exception e)
			{
				Log.ErrorFormat("Cannot save xml to file: {0}", fileName);
				Log.Error("Error: " + e);
				return false;
			}
		}

		private static object LoadXmlClassRaw(string fileName, System.Xml.Serialization.XmlSerializer serializer)
		{
			using (var stream = new FileStream(fileName, FileMode.Open))
			{
				using (var reader = new StreamReader(stream))
				{
					return serializer.Deserialize(reader);
				}
			}
		}

		private static object LoadXmlClassCrypted(string fileName, System.Xml.Serialization.XmlSerializer serializer)
		{
			CryptoContainerInfo info;
			string errorMessage;
			if (!CryptoContainerHelper.ReadContainer(fileName, out info, out errorMessage))
			{
				// fallback на обычное чтение данных (если вдруг включили/оключили шифрование)
				object result = null;
				try { result = LoadXmlClassRaw(fileName, serializer); }
				catch { }
				if (result != null)
					return result;
				throw new RestoException(errorMessage);
			}
			// The container payload is decrypted with the current Crypter before it is
			// deserialized.
			using (MemoryStream stream = new MemoryStream(Crypter.DecryptData(info.Data)))
			{
				return serializer.Deserialize(stream);
			}
		}

		/// <summary>
		/// Unlike SaveXmlClass, this logs the failure and then rethrows it to the caller.
		/// </summary>
		internal static T LoadXmlClass<T>(string fileName)
		{
			try
			{
				System.Xml.Serialization.XmlSerializer serializer = SerializerCache.GetSerializer(typeof(T));
				if (Crypter == null)
				{
					return (T)LoadXmlClassRaw(fileName, serializer);
				}
				else return (T)LoadXmlClassCrypted(fileName, serializer);
			}
			catch (Exception e)
			{
				Log.ErrorFormat("Cannot load xml from file: {0}", fileName);
				Log.Error("Error:" + e);
				throw;
			}
		}

		/// <summary>
		/// Parses with the invariant culture, then retries with spaces removed. For example, "1
		/// 234.5" fails the first attempt and becomes 1234.5 on the second.
		/// </summary>
		internal static decimal LoadDecimal(string value)
		{
			decimal retNum;

			if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out retNum))
				return retNum;
			else
			{
				if (decimal.TryParse(value.Replace(" ", ""), NumberStyles.Number, CultureInfo.InvariantCulture, out retNum))
					return retNum;
			}

			throw new FormatException(String.Format("Unknown format of Decimal: \"{0}\"", value));
		}

		internal static string SaveDecimal(decimal value, int precision)
		{
			// Uses the "n" format with the given number of decimals. For example, 1234.5 with
			// precision 2 gives "1234.50".
			return value.ToString("n" + precision, nfi);
		}

		internal static DateTime LoadDateTime(string value, DateTimeFormat format, string errorString)
		{
			DateTime retDate;
			switch (format)
			{
				case DateTimeFormat.SimpleDate:
					retDate = LoadDateTime(value, SimpleDateFormats, errorString);
					break;
				case DateTimeFormat.FullDateTime:
					retDate = LoadDateTime(value, FullDateTimeFormats, errorString);
					break;
				case DateTimeFormat.ComDate:
					try
					{
						// With a null provider, ParseExact uses the current culture. A failure is
						// logged and rethrown unchanged.
						retDate = DateTime.ParseExact(value, ComDateFormat, null);
					}
					catch (Exception e)
					{
						Log.ErrorFormat("Fail parse date {0} for {1}", value, errorString);
						Log.Error("Error: " + e);
						throw;
					}
					break;
				default:
					throw new FormatException(string.Format("Unknown format of DateTime: {0} in {1}", format, errorString));
			}

			return retDate;
		}

		/// <summary>
		/// Получения даты в кастомном формате.
		/// </summary>
		/// <param name="value">Дата</param>
		/// <param name="formats">Формат</param>
		/// <param name="errorString">Текст ошибки</param>
		/// <returns>Объект типа "Дата и время", если парсинг прошел успешно. Иначе - исключение.</returns>
		internal static DateTime LoadDateTime(string value, string[] formats, string errorString)
		{
			// Formats are tried in order. Each failed attempt is logged, even when a later format
			// succeeds.
			foreach (var format in formats)
			{
				DateTime result;

				if (DateTime.TryParseExact(value, format, null, DateTimeStyles.None, out result))
				    return result;

				Log.ErrorFormat("Can't parse date '{0}' with format '{1}'", value, format);
			}

			throw new FormatException(String.Format("Fail parse DateTime: {0} in {1}", value, errorString));

		}

		/// <summary>
		/// Same as the overload above, but with a single format. The value is logged before the
		/// FormatException is thrown.
		/// </summary>
		internal static DateTime LoadDateTime(string value, string timeFormat, string errorString)
		{
		    DateTime result;

		    if (DateTime.TryParseExact(value, timeFormat, null, DateTimeStyles.None, out result))
		        return result;

		    Log.ErrorFormat("Can't parse date '{0}' with format '{1}'", value, timeFormat);

		    throw new FormatException(String.Format("Fail parse DateTime: {0} in {1}", value, errorString));
		}

		/// <summary>
		/// Writes with the same format strings that LoadDateTime reads, so a saved value can be
		/// parsed back with the matching DateTimeFormat.
		/// </summary>
		internal static string SaveDateTime(DateTime dateTime, DateTimeFormat format)
		{
			switch (format)
			{
				case DateTimeFormat.SimpleDate:
					return dateTime.ToString(SimpleDateFormat);
				case DateTimeFormat.FullDateTime:
					return dateTime.ToString(FullDateTimeFormats[0]);
				case DateTimeFormat.ComDate:
					return dateTime.ToString(ComDateFormat);
				default:
					throw new FormatException(string.Format("Unknown format of DateTime: {0}", format));
			}
		}
	}
}
