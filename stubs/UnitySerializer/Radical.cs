// Stand-in for UnitySerializer's Radical helpers.
using System;

public static class Radical
{
	/// <summary>The index of item in the array, or -1.</summary>
	public static int IndexOf<T>(T[] array, T item)
	{
		return Array.IndexOf(array, item);
	}
}
