/*
 * Compresses a byte array into a tagged Base64 string and back, using SharpZipLib's deflate
 * streams behind a "ZipStream:" prefix.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

	public static class CompressionHelper {
		public static string technique = "ZipStream";
		
		public static string Compress(byte[] data) {
			using (MemoryStream strm = new MemoryStream()) {
				switch(technique) {
				case "ZipStream":
					BinaryWriter wr = new BinaryWriter(strm);
					DeflaterOutputStream dstrm = new DeflaterOutputStream(strm);
					// The uncompressed length goes first as a plain four-byte int, ahead of the
					// deflated bytes, so Decompress can size its buffer.
					wr.Write(data.Length);
					dstrm.Write(data, 0, data.Length);
					dstrm.Flush();
					dstrm.Close();
					break;
				}
				// ToArray holds only the bytes written.
				return technique + ":" + Convert.ToBase64String(strm.ToArray());
			}
		}

		public static byte[] Decompress(string data) {
			byte[] decompressed = null;
			
			if (data.StartsWith("ZipStream:")) {
				// Skips the ten characters of "ZipStream:" before decoding the Base64.
				MemoryStream strm = new MemoryStream(Convert.FromBase64String(data.Substring(10)));
				InflaterInputStream istrm = new InflaterInputStream(strm);
				BinaryReader rdr = new BinaryReader(strm);
				// Read from the raw stream first, so the inflater starts right after the length
				// prefix.
				int length = rdr.ReadInt32();
				decompressed = new byte[length];
				istrm.Read(decompressed, 0, length);
				istrm.Close();
				strm.Close();
			}
			// Input without the ZipStream prefix returns null.
			return decompressed;
		}
	}
