// Stand-in for the game's server: makes the game's lanmetia contracts for answers.
using System;
using System.IO;
using System.Reflection;
using ProtoBuf;

namespace GameServer
{
	/// <summary>
	/// The payload of a request that carries none.
	/// </summary>
	[ProtoContract]
	public class Nothing
	{
	}

	public static class Proto
	{
		/// <summary>
		/// A contract with every nested contract, string and byte array set (empty), three levels
		/// deep, so the client's builders, which read those members without checks, find them;
		/// numbers stay 0, and a result of 0 is success.
		/// </summary>
		public static T New<T>()
		{
			return (T)New(typeof(T));
		}

		public static object New(Type type)
		{
			return Fill(Activator.CreateInstance(type), 3);
		}

		private static object Fill(object contract, int depth)
		{
			foreach (PropertyInfo property in contract.GetType().GetProperties())
			{
				if (property.GetCustomAttribute<ProtoMemberAttribute>() == null || !property.CanWrite || property.GetValue(contract) != null)
				{
					continue;
				}
				Type type = property.PropertyType;
				if (type == typeof(string))
				{
					property.SetValue(contract, "");
				}
				else if (type == typeof(byte[]))
				{
					property.SetValue(contract, new byte[0]);
				}
				else if (depth > 0 && type.GetCustomAttribute<ProtoContractAttribute>() != null)
				{
					property.SetValue(contract, Fill(Activator.CreateInstance(type), depth - 1));
				}
			}
			return contract;
		}

		public static T Decode<T>(byte[] payload)
		{
			using (MemoryStream ms = new MemoryStream(payload, false))
			{
				return Serializer.Deserialize<T>(ms);
			}
		}

		public static byte[] Encode(object contract)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				Serializer.NonGeneric.Serialize(ms, contract);
				return ms.ToArray();
			}
		}
	}
}
