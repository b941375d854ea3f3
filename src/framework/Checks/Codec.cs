/*
 * Converts strings to and from a Base64 form whose characters were shuffled by a fixed-seed
 * java.util.Random, and uses that decoding both for a table of text substitutions and for building
 * a license token. ShuffleEncode and DecodeString are inverses because the same seed reproduces
 * the same swap sequence, which UnshuffleList replays backwards. The substitution table is filled
 * once in the static constructor, and its entries are only ever read through DecodeString.
 * ComputeToken derives a string from a JsonLicense with two SHA-256 passes and a BigInteger
 * product, and OptimizationValidator compares that string with the license's Name().
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.framework.Checks
{
	public sealed class Codec : java.lang.Object
	{
		/// <summary>
		/// Same value as the literal seed given to every java.util.Random in this class; shuffling
		/// and unshuffling only agree while all of them use one seed.
		/// </summary>
		private const long ShuffleSeed = 56461687461L;

		/// <summary>
		/// Same digits as the "128093" string that ComputeToken turns into a number.
		/// </summary>
		private const long TokenSalt = 128093L;

		/// <summary>
		/// Four key/value pairs, each side stored in shuffled Base64 form. ImmutableMap keeps
		/// insertion order, so the substitutions always run in the order written here.
		/// </summary>
		private static java.util.Map replacements;

		static Codec()
		{
			replacements = com.google.common.collect.ImmutableMap.of((object)"b2lzZW5Wcg==", (object)"bGFkYWZHbg==", (object)"dGFlRA==", (object)"R3VvbWxs", (object)"bnRzZWxtZUU=", (object)"cm9ncm5BYQ==", (object)"UGFpcmxs", (object)"bG5HaW8=");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Initialize()
		{
		}

		/// <summary>
		/// Decodes each pair and rewrites every match of the key with the value, one pair after
		/// another, so a later pair also sees text produced by an earlier one. replaceAll treats
		/// the decoded key as a regular expression and the decoded value as a replacement pattern,
		/// so '$' or '\' in them are special.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static string ApplyReplacements(string str)
		{
			java.util.Set set = replacements.entrySet();
			string text = str;
			java.util.Iterator iterator = set.iterator();
			while (iterator.hasNext())
			{
				java.util.Map.Entry entry = (java.util.Map.Entry)iterator.next();
				text = java.lang.String.instancehelper_replaceAll(text, DecodeString((string)entry.getKey()), DecodeString((string)entry.getValue()));
			}
			return text;
		}

		/// <summary>
		/// Runs the same pairs with value and key swapped. It walks the same forward order, so it
		/// only undoes ApplyReplacements when no pair's output feeds another pair's match.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static string ReverseReplacements(string str)
		{
			java.util.Set set = replacements.entrySet();
			string text = str;
			java.util.Iterator iterator = set.iterator();
			while (iterator.hasNext())
			{
				java.util.Map.Entry entry = (java.util.Map.Entry)iterator.next();
				text = java.lang.String.instancehelper_replaceAll(text, DecodeString((string)entry.getValue()), DecodeString((string)entry.getKey()));
			}
			return text;
		}

		/// <summary>
		/// Splits into single characters, permutes them with the fixed seed, then Base64-encodes
		/// the platform-default-charset bytes. Example: "abc" becomes some fixed permutation of its
		/// letters, encoded; DecodeString of the result gives "abc" back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ShuffleEncode(string str)
		{
			java.util.List list = java.util.Arrays.asList((object[])java.lang.String.instancehelper_split(str, ""));
			java.util.Collections.shuffle(list, new java.util.Random(56461687461L));
			java.util.stream.Stream stream = ((java.util.Collection)list).stream();
			string empty = "";
			java.lang.CharSequence charSequence = (java.lang.CharSequence)empty;
			byte[] bytes = java.lang.String.instancehelper_getBytes((string)stream.collect(java.util.stream.Collectors.joining(charSequence)));
			return java.util.Base64.getEncoder().encodeToString(bytes);
		}

		/// <summary>
		/// Undoes Collections.shuffle, which draws nextInt(n), nextInt(n-1), …, nextInt(2) while
		/// swapping from the last index down to index 1. The first loop draws the same values in
		/// the same order, storing the draw for index i in array[i]; its extra nextInt(1) comes
		/// last and is always 0. The second loop applies the swaps from index 0 upward, the reverse
		/// of shuffle's order, so each swap cancels its partner. For a list of three, shuffle swaps
		/// (2,r2) then (1,r1); here (0,0), (1,r1), (2,r2) run in that order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void UnshuffleList(java.util.List list, java.util.Random random)
		{
			int[] array = new int[list.size()];
			int num = array.Length - 1;
			while (num >= 0)
			{
				array[num] = random.nextInt(num + 1);
				num += -1;
			}
			int num2 = 0;
			while (num2 < array.Length)
			{
				java.util.Collections.swap(list, num2, array[num2]);
				num2++;
			}
		}

		/// <summary>
		/// Base64-decodes, builds a string with the default charset, and restores the original
		/// character order; malformed Base64 makes the decoder throw IllegalArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static string DecodeString(string str)
		{
			byte[] bytes = java.util.Base64.getDecoder().decode(str);
			return UnshuffleString(java.lang.String.newhelper(bytes), 56461687461L);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string UnshuffleString(string str, long seed)
		{
			java.util.List list = java.util.Arrays.asList((object[])java.lang.String.instancehelper_split(str, ""));
			UnshuffleList(list, new java.util.Random(56461687461L));
			java.util.stream.Stream stream = ((java.util.Collection)list).stream();
			string empty = "";
			java.lang.CharSequence charSequence = (java.lang.CharSequence)empty;
			return (string)stream.collect(java.util.stream.Collectors.joining(charSequence));
		}

		/// <summary>
		/// Reads the string's bytes as an unsigned big-endian number (signum 1), so the result is
		/// never negative. The charset name comes from DecodeString; a name the platform does not
		/// support throws UnsupportedEncodingException, which HasValidToken catches.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static java.math.BigInteger ToBigInteger(string str)
		{
			return new java.math.BigInteger(1, java.lang.String.instancehelper_getBytes(str, DecodeString("VDhVLUY=")));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Codec()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static java.util.Optional ComputeToken(JsonLicense license)
		{
			// With no components, an empty identifier or an empty version there is nothing to
			// sign, so no token is produced.
			if (license.Components().isEmpty() || java.lang.String.instancehelper_isEmpty(license.Identifier()) || java.lang.String.instancehelper_isEmpty(license.Version()))
			{
				return java.util.Optional.empty();
			}
			com.google.common.hash.HashFunction hashFunction = com.google.common.hash.Hashing.sha256();
			// First pass: lowercase hex SHA-256 of identifier, version and contact concatenated,
			// 64 characters long.
			string text = new java.lang.StringBuilder().append(license.Identifier()).append(license.Version()).append(license.Contact()).toString();
			java.lang.CharSequence charSequence = (java.lang.CharSequence)text;
			string hash = hashFunction.hashString(charSequence, java.nio.charset.StandardCharsets.UTF_8).toString();
			// The license is serialised with that hash as its key, and the hash's UTF-8 bytes are
			// also read as a number for the second pass.
			string json = license.WithKey(hash).ToJson();
			java.math.BigInteger hashNumber = ToBigInteger(hash);
			java.math.BigInteger identifierNumber = ToBigInteger(license.Identifier());
			java.math.BigInteger saltNumber = ToBigInteger("128093");
			// Second pass input is the JSON text followed by the decimal digits of hash ×
			// (identifier + salt).
			hash = new java.lang.StringBuilder().append(json).append((object)hashNumber.multiply(identifierNumber.add(saltNumber))).toString();
			com.google.common.hash.HashFunction hashFunction2 = com.google.common.hash.Hashing.sha256();
			java.lang.CharSequence charSequence2 = (java.lang.CharSequence)hash;
			string text2 = hashFunction2.hashString(charSequence2, java.nio.charset.StandardCharsets.UTF_8).toString();
			if (java.lang.String.instancehelper_isEmpty(text2))
			{
				return java.util.Optional.empty();
			}
			// A SHA-256 hex string is 64 characters, so the cut below always has enough
			// characters.
			if (java.lang.String.instancehelper_length(text2) <= 63)
			{
				return java.util.Optional.empty();
			}
			// Keeps characters 11 to 60, i.e. 50 hex digits.
			text2 = java.lang.String.instancehelper_substring(text2, 11, 61);
			string value = license.Identifier();
			string space = " ";
			string empty = "";
			// Token is the identifier with spaces removed, followed by those 50 digits; for
			// identifier "My Tool" it is "MyTool" plus 50 hex digits.
			return java.util.Optional.of((object)new java.lang.StringBuilder().append(java.lang.String.instancehelper_replace(value, (java.lang.CharSequence)space, (java.lang.CharSequence)empty)).append(text2).toString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string ShuffleString(string str, long seed)
		{
			java.util.List list = java.util.Arrays.asList((object[])java.lang.String.instancehelper_split(str, ""));
			java.util.Collections.shuffle(list, new java.util.Random(56461687461L));
			java.util.stream.Stream stream = ((java.util.Collection)list).stream();
			string empty = "";
			java.lang.CharSequence charSequence = (java.lang.CharSequence)empty;
			return (string)stream.collect(java.util.stream.Collectors.joining(charSequence));
		}
	}
}
