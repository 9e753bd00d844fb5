using System;
using System.Numerics;

/// <summary>
/// An unsigned big integer, read from and written to big-endian bytes.
/// </summary>
sealed class BigNumber {
	BigInteger mValue;

	public BigNumber(byte[] bigEndian) {
		// BigInteger reads little-endian two's complement; the extra zero byte keeps it positive.
		byte[] littleEndian = new byte[bigEndian.Length + 1];
		Array.Copy(bigEndian, littleEndian, bigEndian.Length);
		Array.Reverse(littleEndian, 0, bigEndian.Length);
		mValue = new BigInteger(littleEndian);
	}

	BigNumber(BigInteger value) {
		mValue = value;
	}

	public BigNumber ModPow(BigNumber exponent, BigNumber modulus) {
		return new BigNumber(BigInteger.ModPow(mValue, exponent.mValue, modulus.mValue));
	}

	public byte[] GetBytes() {
		byte[] bytes = mValue.ToByteArray();
		int length = bytes.Length;

		// Drops the sign byte that ToByteArray adds above a set top bit.
		if (length > 1 && bytes[length - 1] == 0)
			length--;

		Array.Resize(ref bytes, length);
		Array.Reverse(bytes);
		return bytes;
	}
}
