/*
 * Wraps a cryptographic random number generator to give non-negative integers, integers in a
 * half-open range, doubles in [0, 1) and filled byte arrays. Every integer and double draw refills
 * one shared 4-byte buffer and reads it back.
 */
using System;
using System.Text;

namespace Devart.Common
{
  internal sealed class SecureRandom
  {
    private readonly System.Security.Cryptography.RNGCryptoServiceProvider random =
      new System.Security.Cryptography.RNGCryptoServiceProvider();
    private byte[] randomBytes = new byte[4];

    public SecureRandom()
    {
    }

    public int NextNonNegative()
    {
      random.GetBytes(randomBytes);
      // Masking clears the sign bit, so the result lies in 0..int.MaxValue.
      return BitConverter.ToInt32(randomBytes, 0) & int.MaxValue;
    }

    public int Next(int maxValue)
    {
      if (maxValue < 0)
      {
        throw new ArgumentOutOfRangeException("maxValue");
      }
      return NextRange(0, maxValue);
    }

    public int NextRange(int minValue, int maxValue)
    {
      if (minValue > maxValue)
      {
        throw new ArgumentOutOfRangeException("minValue");
      }
      if (minValue == maxValue)
      {
        return minValue;
      }
      // Computed as long so that extreme bounds cannot overflow: for example, int.MinValue to
      // int.MaxValue gives 4294967295.
      long range = (long)maxValue - minValue;
      uint draw;

      long drawCount, remainder;
      // Rejection sampling drops the top (2^32 mod range) values so that the modulo stays uniform.
      // For range 3, 2^32 mod 3 = 1, so only 4294967295 is redrawn.
      do
      {
        random.GetBytes(randomBytes);
        draw = BitConverter.ToUInt32(randomBytes, 0);
        drawCount = 4294967296L;
        remainder = drawCount % range;
      }
      while (draw >= drawCount - remainder);
      // maxValue is exclusive, so the result lies in [minValue, maxValue).
      return (int)(minValue + draw % range);
    }

    public double NextDouble()
    {
      random.GetBytes(randomBytes);
      uint num = BitConverter.ToUInt32(randomBytes, 0);
      // Dividing by 2^32 keeps the result below 1.0.
      return num / 4294967296.0;
    }

    public void NextBytes(byte[] buffer)
    {
      if (buffer == null)
      {
        throw new ArgumentNullException("buffer");
      }
      random.GetBytes(buffer);
    }

  }
}
