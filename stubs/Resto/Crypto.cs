// Stand-in for the framework's crypto helpers: a pass-through crypter and a container file that
// holds the data's type name and its encrypted bytes.
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace Resto.Framework.Common.Crypto
{
	public abstract class CrypterBase
	{
		public abstract byte[] EncryptData(byte[] data);

		public abstract byte[] DecryptData(byte[] data);

		/// <summary>
		/// The crypter a settings node names in its "type" attribute; a node without one, or with
		/// "None", gives the pass-through crypter. No other crypter is available here.
		/// </summary>
		public static CrypterBase InitFromSettings(XmlNode settings)
		{
			var type = settings.Attributes == null ? null : settings.Attributes["type"];
			if (type == null || string.Equals(type.Value, "None", StringComparison.OrdinalIgnoreCase))
				return new NoneCrypter();
			throw new NotSupportedException("Crypter is not available: " + type.Value);
		}
	}

	public class NoneCrypter : CrypterBase
	{
		public override byte[] EncryptData(byte[] data)
		{
			return data;
		}

		public override byte[] DecryptData(byte[] data)
		{
			return data;
		}
	}

	public class CryptoContainerInfo
	{
		public string TypeName { get; set; }
		public string CrypterName { get; set; }
		public byte[] Data { get; set; }
	}

	public static class CryptoContainerHelper
	{
		private const string Signature = "RESTO-CRYPTO-CONTAINER-1";

		public static bool WriteContainer(CrypterBase crypter, byte[] data, out string errorMessage, string fileName, Type dataType)
		{
			try
			{
				using (var writer = new BinaryWriter(new FileStream(fileName, FileMode.Create), Encoding.UTF8))
				{
					var encrypted = crypter.EncryptData(data);
					writer.Write(Signature);
					writer.Write(dataType.FullName);
					writer.Write(crypter.GetType().Name);
					writer.Write(encrypted.Length);
					writer.Write(encrypted);
				}
				errorMessage = null;
				return true;
			}
			catch (Exception e)
			{
				errorMessage = "Cannot write container " + fileName + ": " + e.Message;
				return false;
			}
		}

		public static bool ReadContainer(string fileName, out CryptoContainerInfo info, out string errorMessage)
		{
			info = null;
			try
			{
				using (var reader = new BinaryReader(new FileStream(fileName, FileMode.Open, FileAccess.Read), Encoding.UTF8))
				{
					if (reader.BaseStream.Length < Signature.Length + 1 || reader.ReadString() != Signature)
					{
						errorMessage = "File is not a crypto container: " + fileName;
						return false;
					}
					var result = new CryptoContainerInfo { TypeName = reader.ReadString(), CrypterName = reader.ReadString() };
					var length = reader.ReadInt32();
					result.Data = reader.ReadBytes(length);
					if (result.Data.Length != length)
					{
						errorMessage = "Crypto container is truncated: " + fileName;
						return false;
					}
					info = result;
				}
				errorMessage = null;
				return true;
			}
			catch (Exception e)
			{
				errorMessage = "Cannot read container " + fileName + ": " + e.Message;
				return false;
			}
		}
	}
}
