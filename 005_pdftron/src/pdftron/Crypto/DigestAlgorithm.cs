using System;
using Android.Runtime;

namespace pdftron.Crypto {
	/// <summary>The PDFNet digest cryptographic module.</summary>
	/// <remarks>
	/// <para>PDFNet has support for the SHA-n family of digests.</para>
	/// <para>See also: http://en.wikipedia.org/wiki/Secure_Hash_Algorithm.</para>
	/// </remarks>
	public static class DigestAlgorithm {
		/// <summary>Types of internally supported digest algorithms.</summary>
		public enum Type
		{
			/// <summary>
			/// The values are explicit, so keep the existing numbers fixed.
			/// </summary>
			e_sha1 = 0,
			e_sha256 = 1,
			e_sha384 = 2,
			e_sha512 = 3,
			e_ripemd160 = 4,
			/// <summary>
			/// This is a sentinel after the five known algorithms, so valid choices are 0 through
			/// 4.
			/// </summary>
			e_unknown_digest_algorithm = 5,
		}
	}
}
