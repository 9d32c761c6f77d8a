// Replacement of the framework's string, bit, record and form helpers, with only the members that
// the game calls.
using System;
using System.IO;
using System.Text;
using System.Text.Json;
namespace java.lang
{
	public static class JString
	{
		public static string New(byte[] bytes)
		{
			return Encoding.UTF8.GetString(bytes);
		}
	}
}
namespace bririlin.unity.util
{
	public static class StringEx
	{
		public static byte[] GetBytes(string str)
		{
			return Encoding.UTF8.GetBytes(str);
		}
		public static int Length(string str)
		{
			return str.Length;
		}
		public static char CharAt(string str, int i)
		{
			return str[i];
		}
	}
	public static class BitUtil
	{
		public static bool Check(int value, int bits)
		{
			return (value & bits) == bits;
		}
	}
	/// <summary>
	/// A saved record: its name P and its arrays, copied from the given defaults so that they never
	/// change. Written to a file as JSON.
	/// </summary>
	public class Property
	{
		private static JsonSerializerOptions json_ = new JsonSerializerOptions { IncludeFields = true };
		public string P;
		public int[] ints;
		public long[] longs;
		public string[] strings;
		public bool[] bools;
		public Property(string P, int[] ints, long[] longs, string[] strings, bool[] bools)
		{
			this.P = P;
			this.ints = (int[])ints.Clone();
			this.longs = (long[])longs.Clone();
			this.strings = (string[])strings.Clone();
			this.bools = (bool[])bools.Clone();
		}
		public void Save(string path)
		{
			File.WriteAllText(path, JsonSerializer.Serialize(this, json_));
		}
		public static Property Load(string path)
		{
			return JsonSerializer.Deserialize<Property>(File.ReadAllText(path), json_);
		}
	}
}
namespace bririlin.unity.form
{
	public class FormBase
	{
	}
}
