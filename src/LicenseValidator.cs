/*
 * Checks a licence string with raw RSA: the stored value is raised to an exponent from resources,
 * modulo a modulus that BuildKey assembles from two RSA-decrypted resource pieces. The text after
 * the last zero byte of the result must begin with "Owner:". Singleton<T> creates one instance per
 * type, without a lock, on the first GetInstance call, and LicenseValidator's constructor loads
 * both key pairs at that point. AddressMatcher decodes the same way and scores the first line of
 * the decoded text that contains an address.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using iBloodTracker.Common;

class Singleton<T> where T : new() {
	protected static T instance;

	protected Singleton() {
	}

	public static T GetInstance() {
		if (Singleton<T>.instance == null)
			Singleton<T>.instance = new T();

		return Singleton<T>.instance;
	}
}

sealed class LicenseValidator: Singleton<LicenseValidator> {
	private RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
	private RSACryptoServiceProvider rsaPart = new RSACryptoServiceProvider();

	public LicenseValidator() {
		rsa.FromXmlString(Resources2.GetStringResource32());
		rsaPart.FromXmlString(StringResources.GetString(332920477));
	}

	internal String BuildKey() {
		String part1, part2;

		StringBuilder builder = new StringBuilder();

		// Decrypt with false uses PKCS#1 v1.5 padding. The second piece is inserted at index 61,
		// so the first piece must be at least 61 characters long or Insert throws.
		part1 = System.Text.Encoding.UTF8.GetString(rsaPart.Decrypt(Convert.FromBase64String(StringResources.GetString(332919047)), false));
		builder.Insert(0, part1);

		part2 = System.Text.Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(StringResources.GetString(332919504)), false));
		builder.Insert(61, part2);

		return builder.ToString();
	}

	public bool Verify(String verificationKey) {
		String privateKey, pub;
		BigNumber key, publicKey, verificationIndex, result;
		byte[] buffer;
		int offset;

		try {
			privateKey = BuildKey();
			pub = StringResources.GetString(332919709);
			key = new BigNumber(Convert.FromBase64String(verificationKey));
			publicKey = new BigNumber(Convert.FromBase64String(privateKey));
			verificationIndex = new BigNumber(Convert.FromBase64String(pub));
			result = key.ModPow(verificationIndex, publicKey);

			buffer = result.GetBytes();

			// Scanning from the end, the first zero byte met is the last one in the buffer, and
			// offset lands just after it. If there is no zero byte, offset ends at -1, GetString
			// throws and the catch returns false.
			for (offset = buffer.Length - 1; offset >= 0; offset--) {
				if (buffer[offset] == 0) {
					offset++;
					break;
				}
			}

			String res = Encoding.UTF8.GetString(result.GetBytes(), offset, buffer.Length - offset);

			return res.StartsWith("Owner:");
		} catch {
			return false;
		}
	}

	public bool HasValidLicense() {
		// A null or empty stored value fails without any decoding.
		return (!String.IsNullOrEmpty(SettingsHolder.Instance.CorrespondingData)) && Verify(SettingsHolder.Instance.CorrespondingData);
	}
}

sealed class AddressMatcher: Singleton<AddressMatcher> {
	public AddressMatcher() {
	}

	public int ComputeOffset(String data, String address) {
		if (String.IsNullOrEmpty(address))
			return int.MinValue;

		String pk;
		BigNumber key;
		BigNumber publicKey;
		BigNumber verificationIndex;
		BigNumber verificationResult;
		byte[] buf;
		int i;
		String s;
		String[] splitted;
		int j, index, result;

		try {
			pk = LicenseValidator.GetInstance().BuildKey();
			key = new BigNumber(Convert.FromBase64String(data));
			publicKey = new BigNumber(Convert.FromBase64String(pk));
			verificationIndex = new BigNumber(Convert.FromBase64String(StringResources.GetString(332919709)));
			verificationResult = key.ModPow(verificationIndex, publicKey);
			buf = verificationResult.GetBytes();

			for (i = buf.Length - 1; i >= 0; i--) {
				if (buf[i] == 0) {
					i++;
					break;
				}
			}

			s = System.Text.Encoding.UTF8.GetString(verificationResult.GetBytes(), i, buf.Length - i);
			splitted = s.Split('\n');
			result = int.MinValue;
			for (j = 0; j < splitted.Length; j++) {
				index = splitted[j].IndexOf(address);
				if (-1 != index) {
					// Example: address "abc" found at index 0 of line "abc!" gives 4 - 0 + 1 = 5.
					// Whenever the address ends the line, the two terms cancel and the result is
					// 4.
					result = (4 - index) + Math.Max(0, splitted[j].Length - address.Length);
					break;
				}
			}
		} catch {
			result = int.MinValue;
		}

		return result;
	}

	public int ComputeCurrentOffset() {
		return ComputeOffset(SettingsHolder.Instance.CorrespondingData, SettingsHolder.Instance.Address);
	}
}
