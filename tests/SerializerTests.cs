/*
 * Checks CompressionHelper's text format and the attribute lookup helpers, using MarkAttribute,
 * Marked and DerivedFromMarked as fixtures. Marked carries the mark, DerivedFromMarked inherits
 * it, and plain has none.
 */
using System;
using System.Text;
using Xunit;

[AttributeUsage(AttributeTargets.All, Inherited = true)]
public class MarkAttribute : Attribute
{
	public string note = "default";
}

[Mark(note = "marked")]
public class Marked
{
	public void plain()
	{
	}
}

public class DerivedFromMarked : Marked
{
}

public class SerializerTests
{
	[Fact]
	public void compressedTextHoldsOnlyTheWrittenBytesAndComesBack()
	{
		byte[] data = Encoding.UTF8.GetBytes("parking parking parking");
		string text = CompressionHelper.Compress(data);
		// Compressed text is the ZipStream: prefix followed by Base64. A zero last byte would show
		// unused buffer space after the written bytes.
		byte[] raw = Convert.FromBase64String(text.Substring("ZipStream:".Length));
		Assert.NotEqual(0, raw[raw.Length - 1]);
		Assert.Equal(data, CompressionHelper.Decompress(text));
		// Text without that prefix decompresses to null.
		Assert.Null(CompressionHelper.Decompress("Other:" + text));
	}
	
	[Fact]
	public void anAttributeIsFoundOrAFreshDefaultAndOnlyTypesCarryingItAreListed()
	{
		Assert.Equal("marked", typeof(Marked).Attribute<MarkAttribute>().note);
		Assert.Equal("marked", new DerivedFromMarked().Attribute<MarkAttribute>().note);
		// A member without the attribute yields a new instance with its default note, not null.
		Assert.Equal("default", typeof(Marked).GetMethod("plain").Attribute<MarkAttribute>().note);
		// Only Marked is listed, even though DerivedFromMarked inherits the mark.
		Assert.Equal(new[] { typeof(Marked) }, TypesSerialize.GetTypes(typeof(MarkAttribute)));
	}
}
