// Stand-in for UnityScript's dynamic array (UnityScript.Lang.Array) that the old scripts used.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items = new List<object>();
		public void Add(object value) => items.Add(value);
		public int length => items.Count;
		public object this[int index] { get => items[index]; set => items[index] = value; }
	}
}
