/*
 * Static helpers that pack and unpack 32-bit words in little- and big-endian order, XOR and
 * compare byte ranges, resize arrays and fill new arrays with random bytes. None of the
 * offset-taking methods check bounds themselves, so a bad offset or length surfaces as the
 * runtime's IndexOutOfRangeException.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Devart.Common
{
	internal sealed class ByteUtils
	{
		/// <summary>
		/// The byte at offset is the least significant, so bytes 01 02 03 04 read as 0x04030201.
		/// </summary>
		public static uint ReadUInt32LittleEndian(byte[] array, int offset)
		{
			return (uint)(array[offset]
				| ((array[offset + 1]) << 8)
				| ((array[offset + 2]) << 16)
				| ((array[offset + 3]) << 24));
		}

		public static void WriteUInt32LittleEndian(uint x, byte[] result, int offset)
		{
			result[offset] = (byte)(x & 0x000000FF);
			result[offset + 1] = (byte)((x & 0x0000FF00) >> 8);
			result[offset + 2] = (byte)((x & 0x00FF0000) >> 16);
			result[offset + 3] = (byte)((x & 0xFF000000) >> 24);
		}

		/// <summary>
		/// The byte at offset is the most significant, so bytes 01 02 03 04 read as 0x01020304. The
		/// int shift result is reinterpreted as uint, so a leading byte of 0x80 or more still
		/// yields the right bits.
		/// </summary>
		public static uint ReadUInt32BigEndian(byte[] array, int offset)
		{
			return (uint) (((array[offset] << 24) | (array[offset + 1] << 16) 
				| (array[offset + 2] << 8) | array[offset + 3]));
		}

		public static void WriteUInt32BigEndian(uint x, byte[] result, int offset)
		{
			result[offset] = (byte)((x & 0xFF000000) >> 24);
			result[offset + 1] = (byte)((x & 0x00FF0000) >> 16);
			result[offset + 2] = (byte)((x & 0x0000FF00) >> 8);
			result[offset + 3] = (byte)(x & 0x000000FF);
		}

		/// <summary>
		/// Always reads the first eight bytes, with no offset, as two big-endian halves joined high
		/// then low.
		/// </summary>
		public static ulong ReadUInt64BigEndian(byte[] array)
		{
			return ((ulong)(uint)((array[0] << 24) | (array[1] << 16) | (array[2] << 8) | array[3]) << 32)
				| (ulong)(uint)((array[4] << 24) | (array[5] << 16) | (array[6] << 8) | array[7]);
		}

		/// <summary>
		/// XORs source into result in place; a length of zero or less changes nothing.
		/// </summary>
		public static void XorBytes(byte[] source, int sourceOffset, int length, byte[] result, int resultOffset)
		{
			for (; length > 0; length--)
			{
				result[resultOffset++] ^= source[sourceOffset++];
			}
		}

		/// <summary>
		/// At the first mismatch it returns array2's byte minus array1's, so 0x10 against 0x30
		/// gives 32; equal ranges give 0.
		/// </summary>
		public static int CompareBytes(byte[] array1, int array1Pos, byte[] array2, int array2Pos, int bytesToCompare)
		{
			for (int i = 0; i < bytesToCompare; i++)
			{
				if (array1[array1Pos + i] != array2[array2Pos + i])
				{
					return (array2[array2Pos + i] - array1[array1Pos + i]);
				}
			}
			return 0;
		}

		/// <summary>
		/// Arrays of different length compare by length alone before any byte is looked at, e.g.
		/// lengths 3 against 5 give 2.
		/// </summary>
		public static int CompareArrays(byte[] array1, byte[] array2)
		{
			if (array1.Length != array2.Length)
				return (array2.Length - array1.Length);
			return CompareBytes(array1, 0, array2, 0, array1.Length);
		}

		public static int CompareToByte(byte[] array, int arrayPos, int bytesToCompare, byte constByte)
		{
			int end = arrayPos + bytesToCompare;
			for (int i = arrayPos; i < end; i++)
			{
				if (array[i] != constByte)
					return (constByte - array[i]);
			}
			return 0;
		}

        /// <summary>
        /// Copies as many leading bytes as fit: 5 bytes resized to 3 keep the first 3, and resized
        /// to 8 gain 3 trailing zero bytes.
        /// </summary>
        public static byte[] ResizeBytes(byte[] data, int newLength)
        {
            byte[] result = new byte[newLength];
            Buffer.BlockCopy(data, 0, result, 0, Math.Min(data.Length, result.Length));
            return result;
        }

		public static byte[] GenerateRandomBytes(int length)
		{
			byte[] result = new byte[length];
			RNGCryptoServiceProvider galois = new RNGCryptoServiceProvider();
			galois.GetBytes(result);
			return result;
		}

		/// <summary>
		/// Each word becomes four bytes, most significant first, so {0x0A0B0C0D} gives 0A 0B 0C 0D.
		/// </summary>
		public static byte[] WordsToBytesBigEndian(uint[] array)
		{
			int count = array.Length;
			byte[] result = new byte[count * 4];
			int offset = 0;
			for (int i = 0; i < count; i++)
			{
				uint x = array[i];
				result[offset + 3] = (byte)x;
				result[offset + 2] = (byte)(x >> 8);
				result[offset + 1] = (byte)(x >> 16);
				result[offset] = (byte)(x >> 24);
				offset += 4;
			}
			return result;
		}

		public static string BytesToAscii(byte[] array)
		{
			return System.Text.Encoding.ASCII.GetString(array, 0, array.Length);
		}
	}
}
