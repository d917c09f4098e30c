/*
 * Shared base for the cipher transforms: it keeps the CipherEngine, checks block arguments, builds
 * the final block by reusing TransformBlock, and derives the ICryptoTransform block sizes from the
 * engine's size in bits.
 */
using System;
using System.Security.Cryptography;

namespace Devart.Cryptography
{
	internal abstract partial class CryptoTransformBase : ICryptoTransform
	{
		protected CipherEngine engine;

		public CryptoTransformBase(CipherEngine engine)
		{
			this.engine = engine;
		}

		public virtual int TransformBlock(byte[] buffer, int pos, int bytesToRead, byte[] result, int resultPos)
		{
			return 0;
		}

		/// <summary>
		/// The output is exactly bytesToRead long. In the subclasses a zero-length or partial final
		/// block fails ValidateInput, so no padding is applied here.
		/// </summary>
		public virtual byte[] TransformFinalBlock(byte[] buffer, int pos, int bytesToRead)
		{
			byte[] result = new byte[bytesToRead];
			TransformBlock(buffer, pos, bytesToRead, result, 0);
			return result;
		}

		protected void ValidateInput(byte[] buffer, int pos, int bytesToRead, byte[] result, int resultPos)
		{
			if (buffer == null)
				throw new ArgumentNullException("inputBuffer");
			if (result == null)
				throw new ArgumentNullException("outputBuffer");
			if (pos < 0)
				throw new ArgumentOutOfRangeException("Negative offset is invalid");
			// The length must be a positive multiple of GetBlockSize(); with 16, 32 passes and 20
			// throws. The next test subtracts rather than adding pos and length, so it cannot
			// overflow: buffer length 64, count 32 and pos 40 throw.
			if (bytesToRead <= 0 || bytesToRead % GetBlockSize() != 0 || bytesToRead > buffer.Length)
				throw new ArgumentException("Invalid input arguments");
			if (buffer.Length - bytesToRead < pos)
				throw new ArgumentException("Input buffer doesn't contain enough data");
		}

		public void Dispose()
		{
			engine = null;
		}

		bool ICryptoTransform.CanReuseTransform
		{
			get { return true; }
		}

		bool ICryptoTransform.CanTransformMultipleBlocks
		{
			get { return true; }
		}

		/// <summary>
		/// BlockSize is in bits, so 128 gives 16 bytes.
		/// </summary>
		int ICryptoTransform.InputBlockSize
		{
			get { return engine.BlockSize / 8; }
		}

		int ICryptoTransform.OutputBlockSize
		{
			get { return engine.BlockSize / 8; }
		}
	}
}
