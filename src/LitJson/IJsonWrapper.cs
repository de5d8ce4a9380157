/*
 * JsonType tags which kind of JSON value a wrapper holds. IJsonWrapper joins the list and
 * ordered-dictionary interfaces with typed getters, setters and type checks, so one object can act
 * as an array, an object or a scalar. ToJson either returns text or writes to a given JsonWriter.
 */
namespace LitJson
{
	using System;
	using System.Collections;
	using System.Collections.Specialized;

	public enum JsonType
	{
		None,

		Object,
		Array,
		String,
		Int,
		Long,
		Double,
		Boolean
	}

	public interface IJsonWrapper : IList, ICollection, IEnumerable, IDictionary,
	                                IOrderedDictionary
	{
		bool IsArray { get; }
		bool IsBoolean { get; }
		bool IsDouble { get; }
		bool IsInt { get; }
		bool IsLong { get; }
		bool IsObject { get; }
		bool IsString { get; }

		bool GetBoolean ();
		double GetDouble ();
		int GetInt ();
		JsonType GetJsonType ();
		long GetLong ();
		string GetString ();

		void SetBoolean (bool val);
		void SetDouble (double val);
		void SetInt (int val);
		void SetJsonType (JsonType type);
		void SetLong (long val);
		void SetString (string val);

		string ToJson ();
		void ToJson (JsonWriter writer);
	}
}
