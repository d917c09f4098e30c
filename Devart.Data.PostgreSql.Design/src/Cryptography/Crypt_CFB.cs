/*
 * Six encrypting ICryptoTransform implementations, one per block-cipher mode: ECB, CBC, CFB, OFB,
 * CTS and CTR. Each checks its arguments through CryptoTransformBase.ValidateInput, passes the
 * whole range to the matching CipherEngine method, and reports bytesToRead as the count written.
 * So the reported output length always equals the input length, a whole number of blocks.
 */
using System.Security.Cryptography;

namespace Devart.Cryptography
{
	/// <summary>
	/// These classes hold no field besides the inherited engine, so any state carried from one call
	/// to the next can only live in that CipherEngine instance.
	/// </summary>
	internal sealed class EcbEncryptTransform : CryptoTransformBase
	{
		public EcbEncryptTransform(CipherEngine cipher)
			: base(cipher)
		{
		}

		public override int TransformBlock(byte[] buffer, int pos, int bytesToRead, byte[] result, int resultPos)
		{
			ValidateInput(buffer, pos, bytesToRead, result, resultPos);
			engine.EncryptData(buffer, pos, bytesToRead, result, resultPos);
			return bytesToRead;
		}
	}

	
	internal sealed class CbcEncryptTransform : CryptoTransformBase
	{
		public CbcEncryptTransform(CipherEngine cipher) 
			: base(cipher)
		{
		}

		public override int TransformBlock(byte[] buffer, int pos, int bytesToRead, byte[] result, int resultPos)
		{
			ValidateInput(buffer, pos, bytesToRead, result, resultPos);
			engine.EncryptDataCBC(buffer, pos, bytesToRead, result, resultPos);
			return bytesToRead;
		}
	}

	internal sealed class CfbEncryptTransform : CryptoTransformBase
	{
		public CfbEncryptTransform(CipherEngine cipher) 
			:base(cipher)
		{
		}


		public override int TransformBlock(byte[] buffer, int pos, int bytesToRead, byte[] result, int resultPos)
		{
			ValidateInput(buffer, pos, bytesToRead, result, resultPos);
			engine.EncryptDataCFB(buffer, pos, bytesToRead, result, resultPos);
			return bytesToRead;	
		}

	}


	internal sealed class OfbEncryptTransform : CryptoTransformBase
	{
		public OfbEncryptTransform(CipherEngine cipher) 
			: base(cipher)
		{
		}

		public override int TransformBlock(byte[] buffer, int pos, int bytesToRead, byte[] result, int resultPos)
		{
			ValidateInput(buffer, pos, bytesToRead, result, resultPos);
			engine.EncryptDataOFB(buffer, pos, bytesToRead, result, resultPos);
			return bytesToRead;
		}
	}


	/// <summary>
	/// ValidateInput rejects partial blocks before the engine is reached, so this mode gets the
	/// same whole-block ranges as the others.
	/// </summary>
	internal sealed class CtsEncryptTransform : CryptoTransformBase
	{
		public CtsEncryptTransform(CipherEngine cipher) 
			: base(cipher)
		{
		}

		public override int TransformBlock(byte[] buffer, int pos, int bytesToRead, byte[] result, int resultPos)
		{
			ValidateInput(buffer, pos, bytesToRead, result, resultPos);
			engine.EncryptDataCTS(buffer, pos, bytesToRead, result, resultPos);
			return bytesToRead;
		}
	}


	internal sealed class CtrEncryptTransform : CryptoTransformBase
	{
		public CtrEncryptTransform(CipherEngine cipher) 
			: base(cipher)
		{
		}

		public override int TransformBlock(byte[] buffer, int pos, int bytesToRead, byte[] result, int resultPos)
		{
			ValidateInput(buffer, pos, bytesToRead, result, resultPos);
			engine.EncryptDataCTR(buffer, pos, bytesToRead, result, resultPos);
			return bytesToRead;	
		}

	}
}
