using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using Devart.Shell;
using System.Text;
using System.Reflection;

/// <summary>
/// Runs a one-off background check that can show the trial dialog and end the host process. Check
/// starts it and re-entry is blocked while a run is in progress.
/// </summary>
internal sealed class TrialChecks_2006D4391242434DA1D9C04B799BE26D
{
	/// <summary>
	/// Set on entry to Check and cleared in the worker's finally block, so only one worker runs at
	/// a time. It is not volatile or locked, so two callers racing on the first read could both
	/// start a worker.
	/// </summary>
	static bool checkIsRunning = false;
	static ThreadStart s;
	/// <summary>
	/// A parameterless delegate type, so an anonymous method can be passed to
	/// ISynchronizeInvoke.Invoke, which needs a concrete Delegate.
	/// </summary>
	delegate void D();
	/// <summary>
	/// Builds a string from fixed bytes and from bytes masked out of the arguments, then decodes
	/// them as UTF-16 little-endian. Byte order and argument values must stay paired with each call
	/// site, or the result changes silently.
	/// </summary>
	static string DecryptString6088B3A9(short p0, short p1, int p2, byte p3, int p4, short p5, int p6, int p7)
	{
		List<byte> list = new List<byte>();
		// Casts and shifts of negative shorts and ints must wrap rather than throw, so the whole
		// block is unchecked.
		unchecked
		{
			list.Add((byte)107);
			list.Add((byte)((p0 ^ 243) & 255));
			list.Add((byte)((p2 >> 8 ^ 106) & 255));
			list.Add((byte)((p1 >> 8 ^ 213) & 255));
			list.Add((byte)((p7 >> 24 ^ 169) & 255));
			list.Add((byte)((p4 ^ 26) & 255));
			list.Add((byte)((p2 >> 24 ^ 148) & 255));
			list.Add((byte)((p5 >> 8 ^ 89) & 255));
			list.Add((byte)((p6 ^ 32) & 255));
			list.Add((byte)((p6 >> 8 ^ 175) & 255));
			list.Add((byte)((p2 ^ 20) & 255));
			list.Add((byte)(((byte)(p3)) ^ 186));
			list.Add((byte)((p2 >> 16 ^ 49) & 255));
			list.Add((byte)((p0 >> 8 ^ 73) & 255));
			list.Add((byte)((p1 ^ 27) & 255));
			list.Add((byte)((p7 >> 8 ^ 16) & 255));
			list.Add((byte)((p4 >> 8 ^ 33) & 255));
			list.Add((byte)((p4 >> 16 ^ 113) & 255));
			list.Add((byte)((p4 >> 24 ^ 104) & 255));
			list.Add((byte)((p5 ^ 60) & 255));
			list.Add((byte)(123 - 15));
			list.Add((byte)((p6 >> 16 ^ 37) & 255));
			list.Add((byte)(77 + 31));
			list.Add((byte)((p7 >> 16 ^ 79) & 255));
			list.Add((byte)((p6 >> 24 ^ 65) & 255));
			list.Add((byte)((((byte)(p7)) ^ 112)));
			System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding();
			// UnicodeEncoding reads bytes in pairs, so an odd count leaves a trailing byte that
			// decodes to a replacement character instead of being dropped.
			string str = encoding.GetString(list.ToArray());
			// Trailing zero pairs used as padding are stripped. Zero characters in the middle of
			// the string are kept.
			return str.TrimEnd((char)0);
		}
	}
	/// <summary>
	/// Same byte layout as DecryptString6088B3A9 except the first fixed byte, so the two return
	/// different strings from identical arguments.
	/// </summary>
	static string DecryptStringF91CD4DD(short p0, short p1, int p2, byte p3, int p4, short p5, int p6, int p7)
	{
		List<byte> list = new List<byte>();
		unchecked
		{
			list.Add((byte)109);
			list.Add((byte)((p0 ^ 243) & 255));
			list.Add((byte)((p2 >> 8 ^ 106) & 255));
			list.Add((byte)((p1 >> 8 ^ 213) & 255));
			list.Add((byte)((p7 >> 24 ^ 169) & 255));
			list.Add((byte)((p4 ^ 26) & 255));
			list.Add((byte)((p2 >> 24 ^ 148) & 255));
			list.Add((byte)((p5 >> 8 ^ 89) & 255));
			list.Add((byte)((p6 ^ 32) & 255));
			list.Add((byte)((p6 >> 8 ^ 175) & 255));
			list.Add((byte)((p2 ^ 20) & 255));
			list.Add((byte)(((byte)(p3)) ^ 186));
			list.Add((byte)((p2 >> 16 ^ 49) & 255));
			list.Add((byte)((p0 >> 8 ^ 73) & 255));
			list.Add((byte)((p1 ^ 27) & 255));
			list.Add((byte)((p7 >> 8 ^ 16) & 255));
			list.Add((byte)((p4 >> 8 ^ 33) & 255));
			list.Add((byte)((p4 >> 16 ^ 113) & 255));
			list.Add((byte)((p4 >> 24 ^ 104) & 255));
			list.Add((byte)((p5 ^ 60) & 255));
			list.Add((byte)(123 - 15));
			list.Add((byte)((p6 >> 16 ^ 37) & 255));
			list.Add((byte)(77 + 31));
			list.Add((byte)((p7 >> 16 ^ 79) & 255));
			list.Add((byte)((p6 >> 24 ^ 65) & 255));
			list.Add((byte)((((byte)(p7)) ^ 112)));
			System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding();
			string str = encoding.GetString(list.ToArray());
			return str.TrimEnd((char)0);
		}
	}
	/// <summary>
	/// Takes two longs so up to eight bytes can come from each. Fixed zero bytes sit in the high
	/// half of a UTF-16 pair.
	/// </summary>
	static string DecryptStringE0CDE459(short p0, short p1, int p2, byte p3, int p4, short p5, int p6, int p7, long p8, long p9)
	{
		List<byte> list = new List<byte>();
		unchecked
		{
			list.Add((byte)((p8 >> 24 ^ 106L) & 255L));
			list.Add((byte)((p4 >> 16 ^ 213) & 255));
			list.Add((byte)((p8 >> 32 ^ 169L) & 255L));
			list.Add((byte)((p4 >> 24 ^ 26) & 255));
			list.Add((byte)((p8 ^ 148L) & 255L));
			list.Add((byte)((p2 >> 8 ^ 89) & 255));
			list.Add((byte)((p8 >> 16 ^ 32L) & 255L));
			list.Add((byte)((p2 >> 16 ^ 175) & 255));
			list.Add((byte)((p6 >> 24 ^ 20) & 255));
			list.Add((byte)0);
			list.Add((byte)((p1 >> 8 ^ 49) & 255));
			list.Add((byte)((p1 ^ 73) & 255));
			list.Add((byte)((p2 ^ 27) & 255));
			list.Add((byte)((p4 ^ 16) & 255));
			list.Add((byte)(117 - 16));
			list.Add((byte)((p0 >> 8 ^ 113) & 255));
			list.Add((byte)(104 + 6));
			list.Add((byte)((p9 >> 48 ^ 60L) & 255L));
			list.Add((byte)(92 + 24));
			list.Add((byte)0);
			list.Add((byte)((p9 >> 32 ^ 213L) & 255L));
			list.Add((byte)((p8 >> 40 ^ 79L) & 255L));
			list.Add((byte)((p7 >> 16 ^ 189) & 255));
			list.Add((byte)(((byte)(p3)) ^ 165));
			list.Add((byte)((p6 >> 16 ^ 4) & 255));
			list.Add((byte)0);
			list.Add((byte)((p8 >> 8 ^ 51L) & 255L));
			list.Add((byte)((p9 >> 56 ^ 44L) & 255L));
			list.Add((byte)(85 + 16));
			list.Add((byte)((p5 >> 8 ^ 5) & 255));
			list.Add((byte)(77 + 38));
			list.Add((byte)((p4 >> 8 ^ 44) & 255));
			list.Add((byte)((p8 >> 48 ^ 89L) & 255L));
			list.Add((byte)((p7 >> 24 ^ 65) & 255));
			list.Add((byte)((((byte)(p0)) ^ 56)));
			list.Add((byte)((((byte)(p2 >> 24)) ^ 159)));
			list.Add((byte)((((byte)(p5)) ^ 238)));
			list.Add((byte)((((byte)(p6)) ^ 98)));
			list.Add((byte)((((byte)((int)(p6 >> 8))) ^ 46)));
			list.Add((byte)((((byte)(p7)) ^ 138)));
			list.Add((byte)((((byte)((int)(p7 >> 8))) ^ 71)));
			list.Add((byte)((((byte)(p8 >> 56)) ^ 108L)));
			list.Add((byte)((((byte)(p9)) ^ 198L)));
			list.Add((byte)((((byte)((int)(p9 >> 8))) ^ 117L)));
			list.Add((byte)((((byte)((int)(p9 >> 16))) ^ 82L)));
			list.Add((byte)((((byte)((int)(p9 >> 24))) ^ 80L)));
			list.Add((byte)((((byte)((int)(p9 >> 40))) ^ 92L)));
			list.Add((byte)0);
			System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding();
			string str = encoding.GetString(list.ToArray());
			return str.TrimEnd((char)0);
		}
	}
	static string DecryptString82D517FD(short p0, short p1, int p2, byte p3, int p4, short p5, int p6, int p7, long p8, long p9)
	{
		List<byte> list = new List<byte>();
		unchecked
		{
			list.Add((byte)((p4 ^ 106) & 255));
			list.Add((byte)((p8 >> 32 ^ 213L) & 255L));
			list.Add((byte)((p4 >> 24 ^ 169) & 255));
			list.Add((byte)((p8 >> 24 ^ 26L) & 255L));
			list.Add((byte)((p5 ^ 148) & 255));
			list.Add((byte)((p8 >> 8 ^ 89L) & 255L));
			list.Add((byte)((p2 ^ 32) & 255));
			list.Add((byte)((p8 >> 40 ^ 175L) & 255L));
			list.Add((byte)((p2 >> 16 ^ 20) & 255));
			list.Add((byte)((p6 >> 24 ^ 186) & 255));
			list.Add((byte)(87 + 23));
			list.Add((byte)((p1 >> 8 ^ 73) & 255));
			list.Add((byte)((p1 ^ 27) & 255));
			list.Add((byte)((p2 >> 8 ^ 16) & 255));
			list.Add((byte)(((byte)(p3)) ^ 33));
			list.Add((byte)0);
			list.Add((byte)((p0 >> 8 ^ 104) & 255));
			list.Add((byte)0);
			list.Add((byte)((p9 >> 48 ^ 181L) & 255L));
			list.Add((byte)0);
			list.Add((byte)(90 + 24));
			list.Add((byte)((p9 >> 32 ^ 79L) & 255L));
			list.Add((byte)((p8 >> 16 ^ 189L) & 255L));
			list.Add((byte)((p7 >> 24 ^ 165) & 255));
			list.Add((byte)((p4 >> 8 ^ 4) & 255));
			list.Add((byte)((p7 ^ 124) & 255));
			list.Add((byte)(118 - 17));
			list.Add((byte)((p8 ^ 44L) & 255L));
			list.Add((byte)((p9 >> 56 ^ 31L) & 255L));
			list.Add((byte)0);
			list.Add((byte)((p6 ^ 252) & 255));
			list.Add((byte)0);
			list.Add((byte)((((byte)(p0)) & 255)));
			list.Add((byte)((((byte)((int)(p2 >> 24))) ^ 76)));
			list.Add((byte)((((byte)((int)(p4 >> 16))) ^ 193)));
			list.Add((byte)((((byte)((int)(p5 >> 8))) ^ 41)));
			list.Add((byte)((((byte)((int)(p6 >> 8))) ^ 67)));
			list.Add((byte)((((byte)((int)(p6 >> 16))) ^ 113)));
			list.Add((byte)((((byte)((int)(p7 >> 8))) ^ 243)));
			list.Add((byte)((((byte)((int)(p7 >> 16))) ^ 76)));
			list.Add((byte)((((byte)((int)(p8 >> 48))) ^ 82L)));
			list.Add((byte)((((byte)((int)(p8 >> 56))) ^ 27L)));
			list.Add((byte)((((byte)(p9)) ^ 46L)));
			list.Add((byte)((((byte)((int)(p9 >> 8))) ^ 189L)));
			list.Add((byte)((((byte)((int)(p9 >> 16))) ^ 47L)));
			list.Add((byte)((((byte)((int)(p9 >> 24))) ^ 108L)));
			list.Add((byte)((((byte)((int)(p9 >> 40))) ^ 71L)));
			list.Add((byte)0);
			System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding();
			string str = encoding.GetString(list.ToArray());
			return str.TrimEnd((char)0);
		}
	}
	static string DecryptStringC6B42755(short p0, short p1, int p2, byte p3, int p4, short p5, int p6, int p7, long p8, long p9, short p10, long p11, int p12, byte p13, int p14, short p15, byte p16)
	{
		List<byte> list = new List<byte>();
		unchecked
		{
			list.Add((byte)((p9 >> 8 ^ 175L) & 255L));
			list.Add((byte)(((byte)(p3)) ^ 20));
			list.Add((byte)((p8 ^ 186L) & 255L));
			list.Add((byte)0);
			list.Add((byte)((p9 >> 24 ^ 73L) & 255L));
			list.Add((byte)((p15 ^ 27) & 255));
			list.Add((byte)(115 - 4));
			list.Add((byte)((p6 >> 16 ^ 33) & 255));
			list.Add((byte)(96 + 14));
			list.Add((byte)((p4 >> 8 ^ 104) & 255));
			list.Add((byte)((p9 >> 16 ^ 60L) & 255L));
			list.Add((byte)((p9 ^ 181L) & 255L));
			list.Add((byte)((p11 >> 8 ^ 37L) & 255L));
			list.Add((byte)0);
			list.Add((byte)((p14 ^ 79) & 255));
			list.Add((byte)((p4 >> 24 ^ 189) & 255));
			list.Add((byte)(((byte)(p13)) ^ 165));
			list.Add((byte)((p6 >> 8 ^ 4) & 255));
			list.Add((byte)(108 - 7));
			list.Add((byte)0);
			list.Add((byte)(93 - 10));
			list.Add((byte)((p9 >> 56 ^ 31L) & 255L));
			list.Add((byte)(116 - 11));
			list.Add((byte)0);
			list.Add((byte)((p5 ^ 44) & 255));
			list.Add((byte)0);
			list.Add((byte)((p12 >> 8 ^ 65) & 255));
			list.Add((byte)((p1 >> 8 ^ 71) & 255));
			list.Add((byte)((p11 >> 32 ^ 176L) & 255L));
			list.Add((byte)((p11 >> 24 ^ 140L) & 255L));
			list.Add((byte)((p12 >> 16 ^ 79) & 255));
			list.Add((byte)((p12 >> 24 ^ 159) & 255));
			list.Add((byte)((p8 >> 24 ^ 175L) & 255L));
			list.Add((byte)0);
			list.Add((byte)(115 - 1));
			list.Add((byte)((p4 >> 16 ^ 43) & 255));
			list.Add((byte)((p10 ^ 160) & 255));
			list.Add((byte)0);
			list.Add((byte)((p8 >> 40 ^ 38L) & 255L));
			list.Add((byte)((p1 ^ 62) & 255));
			list.Add((byte)((p8 >> 8 ^ 170L) & 255L));
			list.Add((byte)((p8 >> 56 ^ 11L) & 255L));
			list.Add((byte)((p9 >> 48 ^ 44L) & 255L));
			list.Add((byte)0);
			list.Add((byte)((p11 ^ 117L) & 255L));
			list.Add((byte)0);
			list.Add((byte)(84 + 18));
			list.Add((byte)((p0 >> 8 ^ 30) & 255));
			list.Add((byte)((p8 >> 32 ^ 26L) & 255L));
			list.Add((byte)((p11 >> 16 ^ 24L) & 255L));
			list.Add((byte)((p11 >> 56 ^ 3L) & 255L));
			list.Add((byte)0);
			list.Add((byte)((p11 >> 48 ^ 24L) & 255L));
			list.Add((byte)((p4 ^ 38) & 255));
			list.Add((byte)(127 - 11));
			list.Add((byte)0);
			list.Add((byte)(117 - 12));
			list.Add((byte)((p8 >> 48 ^ 189L) & 255L));
			list.Add((byte)(((byte)(p16)) ^ 5));
			list.Add((byte)((p14 >> 24 ^ 239) & 255));
			list.Add((byte)((p7 >> 24 ^ 218) & 255));
			list.Add((byte)((p8 >> 16 ^ 201L) & 255L));
			list.Add((byte)((p6 >> 24 ^ 112) & 255));
			list.Add((byte)((p7 >> 8 ^ 228) & 255));
			list.Add((byte)(115 + 5));
			list.Add((byte)((p9 >> 32 ^ 156L) & 255L));
			list.Add((byte)((((byte)(p0)) ^ 116)));
			list.Add((byte)((((byte)(p2)) ^ 85)));
			list.Add((byte)((((byte)((int)(p2 >> 8))) ^ 212)));
			list.Add((byte)((((byte)((int)(p2 >> 16))) ^ 197)));
			list.Add((byte)((((byte)((int)(p2 >> 24))) ^ 129)));
			list.Add((byte)((((byte)((int)(p5 >> 8))) ^ 228)));
			list.Add((byte)((((byte)(p6)) ^ 228)));
			list.Add((byte)((((byte)(p7)) ^ 123)));
			list.Add((byte)((((byte)((int)(p7 >> 16))) ^ 246)));
			list.Add((byte)((((byte)((int)(p9 >> 40))) ^ 13L)));
			list.Add((byte)((((byte)((int)(p10 >> 8))) ^ 118)));
			list.Add((byte)((((byte)((int)(p11 >> 40))) ^ 236L)));
			list.Add((byte)((((byte)(p12)) ^ 235)));
			list.Add((byte)((((byte)((int)(p14 >> 8))) ^ 229)));
			list.Add((byte)((((byte)((int)(p14 >> 16))) ^ 99)));
			list.Add((byte)((((byte)((int)(p15 >> 8))) ^ 247)));
			System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding();
			string str = encoding.GetString(list.ToArray());
			return str.TrimEnd((char)0);
		}
	}
	/// <summary>
	/// Same layout as DecryptStringE0CDE459 except a few fixed bytes. Call sites differ in their
	/// arguments as well, so the two are not interchangeable.
	/// </summary>
	static string DecryptStringE7CC7320(short p0, short p1, int p2, byte p3, int p4, short p5, int p6, int p7, long p8, long p9)
	{
		List<byte> list = new List<byte>();
		unchecked
		{
			list.Add((byte)((p8 >> 24 ^ 106L) & 255L));
			list.Add((byte)((p4 >> 16 ^ 213) & 255));
			list.Add((byte)((p8 >> 32 ^ 169L) & 255L));
			list.Add((byte)((p4 >> 24 ^ 26) & 255));
			list.Add((byte)((p8 ^ 148L) & 255L));
			list.Add((byte)((p2 >> 8 ^ 89) & 255));
			list.Add((byte)((p8 >> 16 ^ 32L) & 255L));
			list.Add((byte)((p2 >> 16 ^ 175) & 255));
			list.Add((byte)((p6 >> 24 ^ 20) & 255));
			list.Add((byte)0);
			list.Add((byte)((p1 >> 8 ^ 49) & 255));
			list.Add((byte)((p1 ^ 73) & 255));
			list.Add((byte)((p2 ^ 27) & 255));
			list.Add((byte)((p4 ^ 16) & 255));
			list.Add((byte)(92 + 13));
			list.Add((byte)((p0 >> 8 ^ 113) & 255));
			list.Add((byte)(115 - 16));
			list.Add((byte)((p9 >> 48 ^ 60L) & 255L));
			list.Add((byte)(93 - 18));
			list.Add((byte)0);
			list.Add((byte)((p9 >> 32 ^ 213L) & 255L));
			list.Add((byte)((p8 >> 40 ^ 79L) & 255L));
			list.Add((byte)((p7 >> 16 ^ 189) & 255));
			list.Add((byte)(((byte)(p3)) ^ 165));
			list.Add((byte)((p6 >> 16 ^ 4) & 255));
			list.Add((byte)0);
			list.Add((byte)((p8 >> 8 ^ 51L) & 255L));
			list.Add((byte)((p9 >> 56 ^ 44L) & 255L));
			list.Add((byte)(119 - 12));
			list.Add((byte)((p5 >> 8 ^ 5) & 255));
			list.Add((byte)(24 + 77));
			list.Add((byte)((p4 >> 8 ^ 44) & 255));
			list.Add((byte)((p8 >> 48 ^ 89L) & 255L));
			list.Add((byte)((p7 >> 24 ^ 65) & 255));
			list.Add((byte)((((byte)(p0)) ^ 56)));
			list.Add((byte)((((byte)(p2 >> 24)) ^ 159)));
			list.Add((byte)((((byte)(p5)) ^ 238)));
			list.Add((byte)((((byte)(p6)) ^ 98)));
			list.Add((byte)((((byte)((int)(p6 >> 8))) ^ 46)));
			list.Add((byte)((((byte)(p7)) ^ 138)));
			list.Add((byte)((((byte)((int)(p7 >> 8))) ^ 71)));
			list.Add((byte)((((byte)(p8 >> 56)) ^ 108L)));
			list.Add((byte)((((byte)(p9)) ^ 198L)));
			list.Add((byte)((((byte)((int)(p9 >> 8))) ^ 117L)));
			list.Add((byte)((((byte)((int)(p9 >> 16))) ^ 82L)));
			list.Add((byte)((((byte)((int)(p9 >> 24))) ^ 80L)));
			list.Add((byte)((((byte)((int)(p9 >> 40))) ^ 92L)));
			list.Add((byte)0);
			System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding();
			string str = encoding.GetString(list.ToArray());
			return str.TrimEnd((char)0);
		}
	}
	static string DecryptString01B6BED1(short p0, short p1, int p2, byte p3, int p4, short p5)
	{
		List<byte> list = new List<byte>();
		unchecked
		{
			list.Add((byte)((p2 ^ 177) & 255));
			list.Add((byte)((p0 ^ 150) & 255));
			list.Add((byte)((p2 >> 24 ^ 195) & 255));
			list.Add((byte)((p1 >> 8 ^ 243) & 255));
			list.Add((byte)((p1 ^ 106) & 255));
			list.Add((byte)0);
			list.Add((byte)((p4 >> 24 ^ 169) & 255));
			list.Add((byte)((p0 >> 8 ^ 26) & 255));
			list.Add((byte)((p2 >> 16 ^ 148) & 255));
			list.Add((byte)((p2 >> 8 ^ 89) & 255));
			list.Add((byte)((p5 >> 8 ^ 32) & 255));
			list.Add((byte)((p4 ^ 175) & 255));
			list.Add((byte)((p4 >> 8 ^ 20) & 255));
			list.Add((byte)((p4 >> 16 ^ 186) & 255));
			list.Add((byte)(((byte)(p3)) ^ 81));
			list.Add((byte)((p5 ^ 60) & 255));
			System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding();
			string str = encoding.GetString(list.ToArray());
			return str.TrimEnd((char)0);
		}
	}
	static string DecryptStringCE23F3F6(short p0, short p1, int p2, byte p3)
	{
		List<byte> list = new List<byte>();
		unchecked
		{
			list.Add((byte)((p0 ^ 157) & 255));
			list.Add((byte)((p1 >> 8 ^ 112) & 255));
			list.Add((byte)((p2 >> 16 ^ 177) & 255));
			list.Add((byte)((p2 >> 24 ^ 150) & 255));
			list.Add((byte)((p1 ^ 195) & 255));
			list.Add((byte)((p0 >> 8 ^ 243) & 255));
			list.Add((byte)((p2 >> 8 ^ 106) & 255));
			list.Add((byte)((p2 ^ 213) & 255));
			list.Add((byte)(((byte)(p3)) ^ 188));
			list.Add((byte)0);
			System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding();
			string str = encoding.GetString(list.ToArray());
			return str.TrimEnd((char)0);
		}
	}
	static string DecryptStringBDFFE5F2(short p0, short p1, int p2, byte p3, int p4, short p5)
	{
		List<byte> list = new List<byte>();
		unchecked
		{
			list.Add((byte)((p0 ^ 177) & 255));
			list.Add((byte)((p2 >> 24 ^ 150) & 255));
			list.Add((byte)((p2 ^ 195) & 255));
			list.Add((byte)((p1 ^ 243) & 255));
			list.Add((byte)(103 + 13));
			list.Add((byte)((p4 >> 24 ^ 213) & 255));
			list.Add((byte)((p0 >> 8 ^ 169) & 255));
			list.Add((byte)((p2 >> 8 ^ 26) & 255));
			list.Add((byte)((p1 >> 8 ^ 148) & 255));
			list.Add((byte)((p5 >> 8 ^ 89) & 255));
			list.Add((byte)((p4 ^ 32) & 255));
			list.Add((byte)(((byte)(p3)) ^ 175));
			list.Add((byte)((p4 >> 16 ^ 20) & 255));
			list.Add((byte)((p4 >> 8 ^ 186) & 255));
			list.Add((byte)((p5 ^ 49) & 255));
			list.Add((byte)((p2 >> 16 ^ 73) & 255));
			System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding();
			string str = encoding.GetString(list.ToArray());
			return str.TrimEnd((char)0);
		}
	}
	/// <summary>
	/// Shares its argument-to-byte layout with DecryptStringBDFFE5F2 and DecryptString2DE8988A.
	/// Only the fixed fifth byte differs, so changing one of them leaves the others unaffected.
	/// </summary>
	static string DecryptString7E38C658(short p0, short p1, int p2, byte p3, int p4, short p5)
	{
		List<byte> list = new List<byte>();
		unchecked
		{
			list.Add((byte)((p0 ^ 177) & 255));
			list.Add((byte)((p2 >> 24 ^ 150) & 255));
			list.Add((byte)((p2 ^ 195) & 255));
			list.Add((byte)((p1 ^ 243) & 255));
			list.Add((byte)(89 + 26));
			list.Add((byte)((p4 >> 24 ^ 213) & 255));
			list.Add((byte)((p0 >> 8 ^ 169) & 255));
			list.Add((byte)((p2 >> 8 ^ 26) & 255));
			list.Add((byte)((p1 >> 8 ^ 148) & 255));
			list.Add((byte)((p5 >> 8 ^ 89) & 255));
			list.Add((byte)((p4 ^ 32) & 255));
			list.Add((byte)(((byte)(p3)) ^ 175));
			list.Add((byte)((p4 >> 16 ^ 20) & 255));
			list.Add((byte)((p4 >> 8 ^ 186) & 255));
			list.Add((byte)((p5 ^ 49) & 255));
			list.Add((byte)((p2 >> 16 ^ 73) & 255));
			System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding();
			string str = encoding.GetString(list.ToArray());
			return str.TrimEnd((char)0);
		}
	}
	static string DecryptString2DE8988A(short p0, short p1, int p2, byte p3, int p4, short p5)
	{
		List<byte> list = new List<byte>();
		unchecked
		{
			list.Add((byte)((p0 ^ 177) & 255));
			list.Add((byte)((p2 >> 24 ^ 150) & 255));
			list.Add((byte)((p2 ^ 195) & 255));
			list.Add((byte)((p1 ^ 243) & 255));
			list.Add((byte)(48 + 51));
			list.Add((byte)((p4 >> 24 ^ 213) & 255));
			list.Add((byte)((p0 >> 8 ^ 169) & 255));
			list.Add((byte)((p2 >> 8 ^ 26) & 255));
			list.Add((byte)((p1 >> 8 ^ 148) & 255));
			list.Add((byte)((p5 >> 8 ^ 89) & 255));
			list.Add((byte)((p4 ^ 32) & 255));
			list.Add((byte)(((byte)(p3)) ^ 175));
			list.Add((byte)((p4 >> 16 ^ 20) & 255));
			list.Add((byte)((p4 >> 8 ^ 186) & 255));
			list.Add((byte)((p5 ^ 49) & 255));
			list.Add((byte)((p2 >> 16 ^ 73) & 255));
			System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding();
			string str = encoding.GetString(list.ToArray());
			return str.TrimEnd((char)0);
		}
	}
	static string DecryptString33DB9F71(short p0, short p1, int p2, byte p3, int p4, short p5, int p6, int p7, long p8, long p9, short p10)
	{
		List<byte> list = new List<byte>();
		unchecked
		{
			list.Add((byte)((p8 >> 16 ^ 213L) & 255L));
			list.Add((byte)((p2 >> 16 ^ 169) & 255));
			list.Add((byte)((p4 >> 16 ^ 26) & 255));
			list.Add((byte)((p4 >> 8 ^ 148) & 255));
			list.Add((byte)((p0 >> 8 ^ 89) & 255));
			list.Add((byte)((p1 ^ 32) & 255));
			list.Add((byte)((p9 >> 40 ^ 175L) & 255L));
			list.Add((byte)((p2 >> 24 ^ 20) & 255));
			list.Add((byte)((p2 >> 8 ^ 186) & 255));
			list.Add((byte)((p2 ^ 49) & 255));
			list.Add((byte)((p4 >> 24 ^ 73) & 255));
			list.Add((byte)0);
			list.Add((byte)((p1 >> 8 ^ 16) & 255));
			list.Add((byte)0);
			list.Add((byte)((p10 ^ 113) & 255));
			list.Add((byte)0);
			list.Add((byte)(97 + 7));
			list.Add((byte)((p9 >> 48 ^ 181L) & 255L));
			list.Add((byte)((p8 >> 32 ^ 37L) & 255L));
			list.Add((byte)((p8 ^ 213L) & 255L));
			list.Add((byte)((p5 ^ 79) & 255));
			list.Add((byte)((p7 >> 8 ^ 189) & 255));
			list.Add((byte)(99 + 9));
			list.Add((byte)((p8 >> 24 ^ 4L) & 255L));
			list.Add((byte)((p9 >> 56 ^ 124L) & 255L));
			list.Add((byte)0);
			list.Add((byte)((p6 >> 16 ^ 44) & 255));
			list.Add((byte)0);
			list.Add((byte)((p5 >> 8 ^ 5) & 255));
			list.Add((byte)((p8 >> 40 ^ 252L) & 255L));
			list.Add((byte)((p8 >> 8 ^ 44L) & 255L));
			list.Add((byte)((p9 ^ 89L) & 255L));
			list.Add((byte)(96 + 13));
			list.Add((byte)((p9 >> 32 ^ 71L) & 255L));
			list.Add((byte)((p6 ^ 176) & 255));
			list.Add((byte)((p9 >> 24 ^ 140L) & 255L));
			list.Add((byte)((p6 >> 8 ^ 79) & 255));
			list.Add((byte)0);
			list.Add((byte)((((byte)(p0)) ^ 94)));
			list.Add((byte)((((byte)(p3)) ^ 245)));
			list.Add((byte)((((byte)(p4)) ^ 24)));
			list.Add((byte)((((byte)((int)(p6 >> 24))) ^ 146)));
			list.Add((byte)((((byte)(p7)) ^ 136)));
			list.Add((byte)((((byte)((int)(p7 >> 16))) ^ 47)));
			list.Add((byte)((((byte)((int)(p7 >> 24))) ^ 150)));
			list.Add((byte)((((byte)(p8 >> 48)) ^ 51L)));
			list.Add((byte)((((byte)(p8 >> 56)) ^ 247L)));
			list.Add((byte)((((byte)((int)(p9 >> 8))) ^ 47L)));
			list.Add((byte)((((byte)((int)(p9 >> 16))) ^ 160L)));
			list.Add((byte)((((byte)((int)(p10 >> 8))) ^ 95)));
			System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding();
			string str = encoding.GetString(list.ToArray());
			return str.TrimEnd((char)0);
		}
	}
	static string DecryptStringB27BD708(short p0, short p1, int p2, byte p3, int p4, short p5, int p6, int p7, long p8, long p9, short p10, long p11, int p12, byte p13, int p14, short p15, byte p16)
	{
		List<byte> list = new List<byte>();
		unchecked
		{
			list.Add((byte)((p9 >> 8 ^ 175L) & 255L));
			list.Add((byte)(((byte)(p3)) ^ 20));
			list.Add((byte)((p8 ^ 186L) & 255L));
			list.Add((byte)0);
			list.Add((byte)((p9 >> 24 ^ 73L) & 255L));
			list.Add((byte)((p15 ^ 27) & 255));
			list.Add((byte)(76 + 21));
			list.Add((byte)((p6 >> 16 ^ 33) & 255));
			list.Add((byte)(87 + 27));
			list.Add((byte)((p4 >> 8 ^ 104) & 255));
			list.Add((byte)((p9 >> 16 ^ 60L) & 255L));
			list.Add((byte)((p9 ^ 181L) & 255L));
			list.Add((byte)((p11 >> 8 ^ 37L) & 255L));
			list.Add((byte)0);
			list.Add((byte)((p14 ^ 79) & 255));
			list.Add((byte)((p4 >> 24 ^ 189) & 255));
			list.Add((byte)(((byte)(p13)) ^ 165));
			list.Add((byte)((p6 >> 8 ^ 4) & 255));
			list.Add((byte)(109 - 0));
			list.Add((byte)0);
			list.Add((byte)(81 + 28));
			list.Add((byte)((p9 >> 56 ^ 31L) & 255L));
			list.Add((byte)(95 + 16));
			list.Add((byte)0);
			list.Add((byte)((p5 ^ 44) & 255));
			list.Add((byte)0);
			list.Add((byte)((p12 >> 8 ^ 65) & 255));
			list.Add((byte)((p1 >> 8 ^ 71) & 255));
			list.Add((byte)((p11 >> 32 ^ 176L) & 255L));
			list.Add((byte)((p11 >> 24 ^ 140L) & 255L));
			list.Add((byte)((p12 >> 16 ^ 79) & 255));
			list.Add((byte)((p12 >> 24 ^ 159) & 255));
			list.Add((byte)((p8 >> 24 ^ 175L) & 255L));
			list.Add((byte)0);
			list.Add((byte)(108 - 11));
			list.Add((byte)((p4 >> 16 ^ 43) & 255));
			list.Add((byte)((p10 ^ 160) & 255));
			list.Add((byte)0);
			list.Add((byte)((p8 >> 40 ^ 38L) & 255L));
			list.Add((byte)((p1 ^ 62) & 255));
			list.Add((byte)((p8 >> 8 ^ 170L) & 255L));
			list.Add((byte)((p8 >> 56 ^ 11L) & 255L));
			list.Add((byte)((p9 >> 48 ^ 44L) & 255L));
			list.Add((byte)0);
			list.Add((byte)((p11 ^ 117L) & 255L));
			list.Add((byte)0);
			list.Add((byte)(88 + 17));
			list.Add((byte)((p0 >> 8 ^ 30) & 255));
			list.Add((byte)((p8 >> 32 ^ 26L) & 255L));
			list.Add((byte)((p11 >> 16 ^ 24L) & 255L));
			list.Add((byte)((p11 >> 56 ^ 3L) & 255L));
			list.Add((byte)0);
			list.Add((byte)((p11 >> 48 ^ 24L) & 255L));
			list.Add((byte)((p4 ^ 38) & 255));
			list.Add((byte)(102 - 1));
			list.Add((byte)0);
			list.Add((byte)(91 + 25));
			list.Add((byte)((p8 >> 48 ^ 189L) & 255L));
			list.Add((byte)(((byte)(p16)) ^ 5));
			list.Add((byte)((p14 >> 24 ^ 239) & 255));
			list.Add((byte)((p7 >> 24 ^ 218) & 255));
			list.Add((byte)((p8 >> 16 ^ 201L) & 255L));
			list.Add((byte)((p6 >> 24 ^ 112) & 255));
			list.Add((byte)((p7 >> 8 ^ 228) & 255));
			list.Add((byte)(77 + 38));
			list.Add((byte)((p9 >> 32 ^ 156L) & 255L));
			list.Add((byte)((((byte)(p0)) ^ 116)));
			list.Add((byte)((((byte)(p2)) ^ 85)));
			list.Add((byte)((((byte)((int)(p2 >> 8))) ^ 212)));
			list.Add((byte)((((byte)((int)(p2 >> 16))) ^ 197)));
			list.Add((byte)((((byte)((int)(p2 >> 24))) ^ 129)));
			list.Add((byte)((((byte)((int)(p5 >> 8))) ^ 228)));
			list.Add((byte)((((byte)(p6)) ^ 228)));
			list.Add((byte)((((byte)(p7)) ^ 123)));
			list.Add((byte)((((byte)((int)(p7 >> 16))) ^ 246)));
			list.Add((byte)((((byte)((int)(p9 >> 40))) ^ 13L)));
			list.Add((byte)((((byte)((int)(p10 >> 8))) ^ 118)));
			list.Add((byte)((((byte)((int)(p11 >> 40))) ^ 236L)));
			list.Add((byte)((((byte)(p12)) ^ 235)));
			list.Add((byte)((((byte)((int)(p14 >> 8))) ^ 229)));
			list.Add((byte)((((byte)((int)(p14 >> 16))) ^ 99)));
			list.Add((byte)((((byte)((int)(p15 >> 8))) ^ 247)));
			System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding();
			string str = encoding.GetString(list.ToArray());
			return str.TrimEnd((char)0);
		}
	}
	static string DecryptString54002C25(short p0, short p1, int p2, byte p3, int p4, short p5, int p6, int p7, long p8)
	{
		List<byte> list = new List<byte>();
		unchecked
		{
			list.Add((byte)((p8 >> 56 ^ 243L) & 255L));
			list.Add((byte)((p4 >> 8 ^ 106) & 255));
			list.Add((byte)((((byte)(p3)) ^ 213)));
			list.Add((byte)((p6 >> 16 ^ 169) & 255));
			list.Add((byte)((p7 ^ 26) & 255));
			list.Add((byte)((p7 >> 8 ^ 148) & 255));
			list.Add((byte)((p2 ^ 89) & 255));
			list.Add((byte)((p2 >> 24 ^ 32) & 255));
			list.Add((byte)((p2 >> 16 ^ 175) & 255));
			list.Add((byte)((p0 ^ 20) & 255));
			list.Add((byte)((p0 >> 8 ^ 186) & 255));
			list.Add((byte)((p8 >> 32 ^ 49L) & 255L));
			list.Add((byte)((p2 >> 8 ^ 73) & 255));
			list.Add((byte)((p1 >> 8 ^ 27) & 255));
			list.Add((byte)((p4 ^ 16) & 255));
			list.Add((byte)((p4 >> 24 ^ 33) & 255));
			list.Add((byte)(80 + 21));
			list.Add((byte)((p1 ^ 104) & 255));
			list.Add((byte)0x48);
			list.Add((byte)((p8 >> 48 ^ 181L) & 255L));
			list.Add((byte)(119 - 22));
			list.Add((byte)0);
			list.Add((byte)((p8 >> 24 ^ 79L) & 255L));
			list.Add((byte)((p7 >> 24 ^ 189) & 255));
			list.Add((byte)((p6 >> 24 ^ 165) & 255));
			list.Add((byte)((p5 ^ 4) & 255));
			list.Add((byte)((p6 >> 8 ^ 124) & 255));
			list.Add((byte)0);
			list.Add((byte)((p8 ^ 44L) & 255L));
			list.Add((byte)((p8 >> 40 ^ 31L) & 255L));
			list.Add((byte)((((byte)((int)(p4 >> 16))) ^ 180)));
			list.Add((byte)((((byte)((int)(p5 >> 8))) ^ 8)));
			list.Add((byte)((((byte)(p6)) ^ 26)));
			list.Add((byte)((((byte)((int)(p7 >> 16))) ^ 99)));
			list.Add((byte)((((byte)(p8 >> 8)) ^ 243L)));
			list.Add((byte)((((byte)((int)(p8 >> 16))) ^ 76L)));
			System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding();
			string str = encoding.GetString(list.ToArray());
			return str.TrimEnd((char)0);
		}
	}
	static string DecryptString9E7EC5DD(short p0, short p1, int p2, byte p3, int p4, short p5)
	{
		List<byte> list = new List<byte>();
		unchecked
		{
			list.Add((byte)((p2 ^ 177) & 255));
			list.Add((byte)((p0 ^ 150) & 255));
			list.Add((byte)((p2 >> 24 ^ 195) & 255));
			list.Add((byte)((p1 >> 8 ^ 243) & 255));
			list.Add((byte)((p1 ^ 106) & 255));
			list.Add((byte)0);
			list.Add((byte)((p4 >> 24 ^ 169) & 255));
			list.Add((byte)((p0 >> 8 ^ 26) & 255));
			list.Add((byte)((p2 >> 16 ^ 148) & 255));
			list.Add((byte)((p2 >> 8 ^ 89) & 255));
			list.Add((byte)((p5 >> 8 ^ 32) & 255));
			list.Add((byte)((p4 ^ 175) & 255));
			list.Add((byte)((p4 >> 8 ^ 20) & 255));
			list.Add((byte)((p4 >> 16 ^ 186) & 255));
			list.Add((byte)(((byte)(p3)) ^ 81));
			list.Add((byte)((p5 ^ 60) & 255));
			System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding();
			string str = encoding.GetString(list.ToArray());
			return str.TrimEnd((char)0);
		}
	}
	static string DecryptString62ABF885(short p0, short p1, int p2, byte p3)
	{
		List<byte> list = new List<byte>();
		unchecked
		{
			list.Add((byte)((p0 ^ 157) & 255));
			list.Add((byte)((p1 >> 8 ^ 112) & 255));
			list.Add((byte)((p2 >> 16 ^ 177) & 255));
			list.Add((byte)((p2 >> 24 ^ 150) & 255));
			list.Add((byte)((p1 ^ 195) & 255));
			list.Add((byte)((p0 >> 8 ^ 243) & 255));
			list.Add((byte)((p2 >> 8 ^ 106) & 255));
			list.Add((byte)((p2 ^ 213) & 255));
			list.Add((byte)(((byte)(p3)) ^ 188));
			list.Add((byte)0);
			System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding();
			string str = encoding.GetString(list.ToArray());
			return str.TrimEnd((char)0);
		}
	}
	static string DecryptString5AF5627D(short p0, short p1, int p2, byte p3, int p4, short p5, int p6, int p7, long p8, long p9, short p10, long p11, int p12, byte p13)
	{
		List<byte> list = new List<byte>();
		unchecked
		{
			list.Add((byte)((p0 ^ 148) & 255));
			list.Add((byte)((p2 >> 16 ^ 89) & 255));
			list.Add((byte)((p12 >> 16 ^ 32) & 255));
			list.Add((byte)((p2 ^ 175) & 255));
			list.Add((byte)(79 + 36));
			list.Add((byte)((p12 ^ 186) & 255));
			list.Add((byte)(84 + 32));
			list.Add((byte)0);
			list.Add((byte)((p11 >> 40 ^ 27L) & 255L));
			list.Add((byte)((p9 >> 8 ^ 16L) & 255L));
			list.Add((byte)((p8 >> 32 ^ 33L) & 255L));
			list.Add((byte)((p4 ^ 113) & 255));
			list.Add((byte)((p7 >> 16 ^ 104) & 255));
			list.Add((byte)0);
			list.Add((byte)((p8 >> 48 ^ 181L) & 255L));
			list.Add((byte)((p12 >> 8 ^ 37) & 255));
			list.Add((byte)(103 + 2));
			list.Add((byte)((p6 >> 8 ^ 79) & 255));
			list.Add((byte)(102 - 5));
			list.Add((byte)((p4 >> 16 ^ 165) & 255));
			list.Add((byte)((p8 >> 56 ^ 4L) & 255L));
			list.Add((byte)((p8 >> 40 ^ 124L) & 255L));
			list.Add((byte)((p9 >> 48 ^ 51L) & 255L));
			list.Add((byte)0);
			list.Add((byte)((p11 >> 32 ^ 31L) & 255L));
			list.Add((byte)((p4 >> 24 ^ 5) & 255));
			list.Add((byte)((p11 >> 24 ^ 252L) & 255L));
			list.Add((byte)((p6 ^ 44) & 255));
			list.Add((byte)(84 + 32));
			list.Add((byte)0);
			list.Add((byte)(96 + 9));
			list.Add((byte)((p9 >> 16 ^ 176L) & 255L));
			list.Add((byte)(99 + 0));
			list.Add((byte)0);
			list.Add((byte)((p5 ^ 159) & 255));
			list.Add((byte)0);
			list.Add((byte)((p11 >> 8 ^ 158L) & 255L));
			list.Add((byte)((p1 >> 8 ^ 81) & 255));
			list.Add((byte)((p10 ^ 43) & 255));
			list.Add((byte)((p9 >> 56 ^ 160L) & 255L));
			list.Add((byte)((p11 >> 16 ^ 67L) & 255L));
			list.Add((byte)((p11 >> 48 ^ 38L) & 255L));
			list.Add((byte)((p8 ^ 62L) & 255L));
			list.Add((byte)0);
			list.Add((byte)(99 + 0));
			list.Add((byte)((p4 >> 8 ^ 44) & 255));
			list.Add((byte)((p9 >> 24 ^ 7L) & 255L));
			list.Add((byte)0);
			list.Add((byte)((p8 >> 8 ^ 225L) & 255L));
			list.Add((byte)((p1 ^ 157) & 255));
			list.Add((byte)((p7 >> 8 ^ 30) & 255));
			list.Add((byte)((p8 >> 24 ^ 26L) & 255L));
			list.Add((byte)((((byte)(p0 >> 8)) ^ 182)));
			list.Add((byte)((((byte)(p2 >> 8)) ^ 62)));
			list.Add((byte)((((byte)(p2 >> 24)) ^ 139)));
			list.Add((byte)((((byte)(p3)) ^ 170)));
			list.Add((byte)((((byte)(p5 >> 8)) ^ 163)));
			list.Add((byte)((((byte)(p6 >> 16)) ^ 136)));
			list.Add((byte)((((byte)(p6 >> 24)) ^ 250)));
			list.Add((byte)((((byte)(p7)) ^ 244)));
			list.Add((byte)((((byte)(p7 >> 24)) ^ 190)));
			list.Add((byte)((((byte)(p8 >> 16)) ^ 209L)));
			list.Add((byte)((((byte)(p9)) ^ 51L)));
			list.Add((byte)((((byte)(p9 >> 32)) ^ 125L)));
			list.Add((byte)((((byte)(p9 >> 40)) ^ 78L)));
			list.Add((byte)((((byte)(p10 >> 8)) ^ 87)));
			list.Add((byte)((((byte)(p11)) ^ 99L)));
			list.Add((byte)((((byte)(p11 >> 56)) ^ 136L)));
			list.Add((byte)((((byte)(p12 >> 24)) ^ 255)));
			list.Add((byte)((((byte)(p13)) ^ 76)));
			System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding();
			string str = encoding.GetString(list.ToArray());
			return str.TrimEnd((char)0);
		}
	}
	static string DecryptStringA5EB9D6E(short p0, short p1, int p2, byte p3, int p4, short p5, int p6, int p7)
	{
		List<byte> list = new List<byte>();
		unchecked
		{
			list.Add((byte)((p4 >> 16 ^ 195) & 255));
			list.Add((byte)((p1 >> 8 ^ 243) & 255));
			list.Add((byte)((p0 ^ 106) & 255));
			list.Add((byte)0);
			list.Add((byte)((p4 ^ 169) & 255));
			list.Add((byte)((p2 >> 24 ^ 26) & 255));
			list.Add((byte)((p5 >> 8 ^ 148) & 255));
			list.Add((byte)((p6 >> 8 ^ 89) & 255));
			list.Add((byte)((p6 ^ 32) & 255));
			list.Add((byte)((p2 ^ 175) & 255));
			list.Add((byte)((p2 >> 16 ^ 20) & 255));
			list.Add((byte)(((byte)(p3)) ^ 186));
			list.Add((byte)((p0 >> 8 ^ 49) & 255));
			list.Add((byte)((p1 ^ 73) & 255));
			list.Add((byte)((p7 >> 16 ^ 27) & 255));
			list.Add((byte)((p4 >> 8 ^ 16) & 255));
			list.Add((byte)((p2 >> 8 ^ 33) & 255));
			list.Add((byte)((p4 >> 24 ^ 113) & 255));
			list.Add((byte)((p5 ^ 104) & 255));
			list.Add((byte)0);
			list.Add((byte)((p6 >> 16 ^ 181) & 255));
			list.Add((byte)0);
			list.Add((byte)((p7 >> 24 ^ 213) & 255));
			list.Add((byte)0);
			list.Add((byte)(107 - 6));
			list.Add((byte)((p7 >> 8 ^ 165) & 255));
			list.Add((byte)((((byte)(p6 >> 24)) ^ 144)));
			list.Add((byte)((((byte)(p7)) ^ 146)));
			System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding();
			string str = encoding.GetString(list.ToArray());
			return str.TrimEnd((char)0);
		}
	}
	/// <summary>
	/// Returns 0 whatever the arguments are. Its only effect is starting the background check.
	/// </summary>
	static uint CkeckInternal(uint a, uint b, uint c, uint d)
	{
		Check();
		return 0;
	}
	/// <summary>
	/// Returns at once. All work runs on a below-normal background thread, so the check never
	/// blocks the caller and does not keep the process alive at shutdown.
	/// </summary>
	internal static void Check()
	{
		unchecked
		{
			// Read and write are separate steps with no lock, so this guard holds only for callers
			// on one thread.
			if (checkIsRunning)
				return;
			checkIsRunning = true;
			Thread checkThread = new Thread(new ThreadStart(delegate ()
			{
				try
				{
					// A new Random per run seeds from the clock. The delay falls between 5 and 10
					// minutes (300000 to 599999 ms), so a failing check does not surface right at
					// startup.
					Random random = new Random();
					int time = random.Next(300000, 600000);
					Thread.Sleep(time);
					// This is the path of the assembly containing this class, checked alongside
					// the companion module.
					var fileUrl = Assembly.GetExecutingAssembly().Location;
					var assemblyFile = GetSepcificAssemblyPath(DecryptStringA5EB9D6E(21512, -3255, 443765679, 186, 1906774223, -1271, -1865000622, -1183537774));
					// If the companion module cannot be resolved, the run ends with no dialog and
					// no termination. The finally block still clears the running flag.
					if (String.IsNullOrEmpty(assemblyFile))
						return;
					// The evaluation short-circuits. A failed signature on this assembly skips
					// both later checks, and the public key check runs only when both signatures
					// pass.
					if (!CheckSignature(fileUrl) || !CheckSignature(assemblyFile) || !CheckPk(DecryptStringA5EB9D6E(21512, -3255, 443765679, 186, 1906774223, -1271, -1865000622, -1183537774)))
					{
						// Declared null and assigned once below. The null test is needed only
						// because of that assignment.
						ThreadStart thread1 = null;
						// Manual reset, so the waiting thread is released even if Set runs before
						// WaitOne starts.
						EventWaitHandle waitHanle = new ManualResetEvent(false);
						// Captured by both closures. It is written on the thread behind SyncInvoke
						// and read after WaitOne returns, and the wait handle orders the write
						// before the read.
						bool terminate = false;
						new Thread(delegate ()
						{
							((ISynchronizeInvoke)ServiceManager.SyncInvoke).Invoke(new D(delegate ()
							{
								// The dialog must run on the thread behind
								// ServiceManager.SyncInvoke. A separate thread makes this blocking
								// Invoke call so the checking thread can go on.
								terminate = ShowTrialForm(DecryptStringA5EB9D6E(21512, -3255, 443765679, 186, 1906774223, -1271, -1865000622, -1183537774));
								waitHanle.Set();
							}), null);
						}) { Priority = ThreadPriority.BelowNormal, IsBackground = true }.Start();
						// The process is ended only when the host IDE is Visual Studio. In other
						// hosts the dialog is shown and nothing else happens.
						if (ServiceManager.Shell.IdeType == IdeType.VisualStudio)
						{
							if (thread1 == null)
							{
								thread1 = (delegate ()
								{
									// Blocks until the dialog closes. If the dialog throws before
									// Set, this thread waits forever. It is a background thread,
									// so it does not hold up exit.
									waitHanle.WaitOne();
									// When ShowTrialForm returns false, the process is ended ten
									// minutes later instead of at once. Both paths end in
									// TerminateProcess.
									if (!terminate)
									{
										Thread.Sleep(600000);
									}
									TerminateProcess();
								});
							}

							new Thread(thread1) { Priority = ThreadPriority.BelowNormal, IsBackground = true }.Start();
						}
					}
				}
				finally
				{
					// Clearing here lets a later Check call run again after an early return or an
					// exception. The dialog and termination threads may still be running at that
					// point.
					checkIsRunning = false;
				}
			})) { Priority = ThreadPriority.BelowNormal, IsBackground = true };
			checkThread.Start();
		}
	}
	/// <summary>
	/// Looks up a type and methods by reflection and calls one with a handle from another, passing
	/// 0u as the second argument. If any lookup returns null, it falls back to
	/// TerminateProcessByProcess.
	/// </summary>
	static void TerminateProcess()
	{
		var uriType = typeof(Type).GetProperty(DecryptString7E38C658(-13072, -1549, -1773593936, 175, -713508286, 22856)).PropertyType;
		var getTypeMth = uriType.GetMethod(DecryptStringCE23F3F6(-3119, 28834, -1763832107, 188), new[] { typeof(string) });
		// A null result skips straight to the fallback, so a missing type does not throw here.
		var uri = getTypeMth.Invoke(null, new object[] { DecryptString33DB9F71(12126, 15904, 346671153, 245, 1031771160, 27171, -1838210593, -1775256184, -633885770644373035L, 5959896488592027481L, 24354) });
		if (uri != null)
		{
			var getFieldMth = uriType.GetMethod(DecryptString9E7EC5DD(6806, -3298, -1494394378, 81, -38112849, 20540), new[] { typeof(string) });
			var hostData = getFieldMth.Invoke(uri, new object[] { DecryptStringB27BD708(7796, 18238, -2117741483, 20, -1121228762, -7102, 337708260, -1242110853, 845906439855269087L, 2255473953110289333L, 30406, 7374060435531107073L, -1625198613, 202, -278665972, -2277, 109) }) as Type;
			if (hostData != null)
			{
				var getIDnMth = hostData.GetMethod(DecryptStringE0CDE459(28984, 17225, -1615898263, 165, 450178064, 1518, 1634414178, 1104103306, 7794129843471470816L, 3187524363919455686L));
				if (getIDnMth != null)
				{
					var wndId = getIDnMth.Invoke(null, null);
					var pMth = hostData.GetMethod(DecryptString82D517FD(3328, 18810, 1283264589, 85, -859740354, 10726, -1166982257, -1521683588, 1968829316927215916L, 7846756332206013742L), new[] { typeof(IntPtr), typeof(uint) });
					if (pMth != null)
					{
						// Returns once the call is made. The fallback is not tried even if the
						// call has no effect.
						pMth.Invoke(null, new object[] { wndId, 0u });
						return;
					}
				}
			}
		}
		TerminateProcessByProcess();
	}
	/// <summary>
	/// Fallback with no null checks. A failed lookup throws, and nothing in this class catches it
	/// on the termination thread.
	/// </summary>
	static void TerminateProcessByProcess()
	{
		var uri = typeof(Type).GetProperty(DecryptString7E38C658(-13072, -1549, -1773593936, 175, -713508286, 22856)).GetValue(typeof(Uri), null);
		var pty = uri.GetType().GetMethod(DecryptString9E7EC5DD(6806, -3298, -1494394378, 81, -38112849, 20540), new[] { typeof(string) });
		var hostData = (Type)pty.Invoke(uri, new object[] { DecryptString5AF5627D(-18745, 20893, -1957085521, 170, 94710897, -23572, -91730132, -1102680588, 7201673945451434577L, -6891265554373406669L, 22395, -8636076213532512157L, -10934854, 76) });
		var hostName = hostData.GetMethod(DecryptStringE0CDE459(28984, 17225, -1615898263, 165, 450178064, 1518, 1634414178, 1104103306, 7794129843471470816L, 3187524363919455686L)).Invoke(null, null);
		hostData.GetMethod(DecryptString62ABF885(-3114, 28847, -1764227371, 188)).Invoke(hostName, null);
	}
	/// <summary>
	/// Resolves a static method by name and signature (string, bool, out bool) and returns its
	/// result for the given file. It returns false whenever a lookup fails, so failing to resolve
	/// counts as a failed signature.
	/// </summary>
	static bool CheckSignature(string assemblyName)
	{
		unchecked
		{
			var uriType = typeof(Type).GetProperty(DecryptString7E38C658(-13072, -1549, -1773593936, 175, -713508286, 22856)).PropertyType;
			var getTypeMth = uriType.GetMethod(DecryptStringCE23F3F6(-3119, 28834, -1763832107, 188), new[] { typeof(string) });
			var uri = getTypeMth.Invoke(null, new object[] { DecryptString33DB9F71(12126, 15904, 346671153, 245, 1031771160, 27171, -1838210593, -1775256184, -633885770644373035L, 5959896488592027481L, 24354) });
			if (uri != null)
			{
				var getFieldMth = uriType.GetMethod(DecryptString9E7EC5DD(6806, -3298, -1494394378, 81, -38112849, 20540), new[] { typeof(string) });
				var hostData = getFieldMth.Invoke(uri, new object[] { DecryptStringB27BD708(7796, 18238, -2117741483, 20, -1121228762, -7102, 337708260, -1242110853, 845906439855269087L, 2255473953110289333L, 30406, 7374060435531107073L, -1625198613, 202, -278665972, -2277, 109) }) as Type;
				if (hostData != null)
				{
					var getIDnMth = hostData.GetMethod(DecryptStringC6B42755(7796, 18238, -2117741483, 20, -1121228762, -7093, 891356388, -1258888069, 845955947909730254L, 2260259027648511157L, 30405, 6951847884565801756L, -1623511061, 200, -278665938, -2277, 106), new[] { typeof(string), typeof(bool), typeof(bool).MakeByRefType() });
					if (getIDnMth != null)
					{
						// Passed by value in an object array, so anything written to the out
						// parameter goes to the array element and this local never sees it.
						var delegateHostData = false;
						return (bool)getIDnMth.Invoke(null, new object[] { assemblyName, true, delegateHostData });
					}
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Returns 8 bytes built from the arguments. CheckPk compares them with an assembly's public
	/// key token, so length and order must match exactly.
	/// </summary>
	static byte[] DecryptBytes09AF7300EEC23701(short p0, short p1, int p2, byte p3, int p4)
	{
		unchecked
		{
			return (new List<byte>() { (byte)((p0 >> 8 ^ 112) & 255), (byte)((p2 >> 24 ^ 177) & 255), (byte)((p2 ^ 150) & 255), (byte)((p1 ^ 195) & 255), (byte)((p4 >> 8 ^ 243) & 255), (byte)((p0 ^ 106) & 255), (byte)((p4 >> 16 ^ 213) & 255), (byte)((p2 >> 8 ^ 169) & 255) }.ToArray());
		}
	}
	/// <summary>
	/// True only when the named assembly's token is non-empty and equals the expected 8 bytes one
	/// by one. A null or empty token fails. Unlike GetSepcificAssemblyPath, lookup failures throw
	/// out of this method.
	/// </summary>
	static bool CheckPk(string assemblyName)
	{
		unchecked
		{
			var uriType = typeof(Type).GetProperty(DecryptString7E38C658(-13072, -1549, -1773593936, 175, -713508286, 22856)).PropertyType;
			var getTypeMth = uriType.GetMethod(DecryptStringCE23F3F6(-3119, 28834, -1763832107, 188), new[] { typeof(string) });
			var uri = getTypeMth.Invoke(null, new object[] { assemblyName });
			var name = uriType.GetMethod(DecryptString01B6BED1(6806, -3298, -1493870090, 81, -407211601, 19772), Type.EmptyTypes).Invoke(uri, null);
			var pkData = name.GetType().GetMethod(DecryptStringE7CC7320(28984, 21321, -1615898249, 165, 450178064, 1518, 1632644706, 1103382410, 7797789018169564384L, 3187524548603049414L), Type.EmptyTypes).Invoke(name, null) as byte[];
			if (pkData == null || pkData.Length == 0)
				return false;
			var microKey = DecryptBytes09AF7300EEC23701(31144, -25661, 513911013, 112, 887233835);
			// A token of a different length fails before the byte loop, which keeps the indexing
			// within range.
			if (microKey.Length != pkData.Length)
				return false;
			for (var p = 0; p < microKey.Length; p++)
			{
				if (microKey[p] != pkData[p])
					return false;
			}
		}

		return true;
	}
	/// <summary>
	/// Resolves an assembly name to its file path. Any exception, or a null result from the lookup,
	/// yields string.Empty, and the caller treats that as "skip the check".
	/// </summary>
	static string GetSepcificAssemblyPath(string assemblyName)
	{
		try
		{
			var uriType = typeof(Type).GetProperty(DecryptString7E38C658(-13072, -1549, -1773593936, 175, -713508286, 22856)).PropertyType;
			var getTypeMth = uriType.GetMethod(DecryptStringCE23F3F6(-3119, 28834, -1763832107, 188), new[] { typeof(string) });
			var uri = getTypeMth.Invoke(null, new object[] { assemblyName });
			if (uri != null)
				return uriType.GetProperty(DecryptString2DE8988A(-14083, -7949, -1773593940, 175, -713311671, 22879)).GetValue(uri, null) as string;
		}
		catch (Exception)
		{
		}
		return string.Empty;
	}
	/// <summary>
	/// True means end the process at once. False delays ending by ten minutes. If no matching type
	/// or method is found, it returns true.
	/// </summary>
	static bool ShowTrialForm(string assemblyFile)
	{
		var uriType = typeof(Type).GetProperty(DecryptString7E38C658(-13072, -1549, -1773593936, 175, -713508286, 22856)).PropertyType;
		var getTypeMth = uriType.GetMethod(DecryptStringCE23F3F6(-3119, 28834, -1763832107, 188), new[] { typeof(string) });
		var uri = getTypeMth.Invoke(null, new object[] { assemblyFile });
		// A null array here makes the foreach below throw. The caller sees this only through the
		// dispatcher Invoke.
		var instance = uriType.GetMethod(DecryptStringBDFFE5F2(-522, -4621, -1773593946, 175, -713967024, 22850), Type.EmptyTypes).Invoke(uri, null) as Type[];
		unchecked
		{
			// Unchecked uint addition; the sum is the marker value a static uint field must hold
			// to identify the wanted type.
			var vIntegrated = ((uint)1235 + (uint)4058173169);
			Type productData = null;
			foreach (var item in instance)
			{
				FieldInfo version = null;
				FieldInfo fVersion = null;
				foreach (FieldInfo f in item.FindMembers(MemberTypes.Field, BindingFlags.NonPublic | BindingFlags.Static, null, null))
				{
					// The type needs both the uint marker field and a static object[] field with
					// exactly 4 elements. The first type with both wins.
					if (f.FieldType == typeof(uint) &&
						(uint)f.GetValue(null) == vIntegrated)
						version = f;
					if (f.FieldType == typeof(object[]))
					{
						var parts = f.GetValue(null) as object[];
						if (parts != null && parts.Length == 4)
							fVersion = f;
					}
				}
				if (fVersion != null && version != null)
				{
					productData = item;
					break;
				}
			}
			Type baseType = null;
			if (productData != null)
			{
				foreach (var hostData in instance)
				{
					// Takes the first type in the assembly derived from the matched type. Its
					// instance is passed as the fourth argument below.
					if (hostData.IsSubclassOf(productData))
					{
						baseType = hostData;
						break;
					}
				}
			}
			if (baseType != null)
			{
				foreach (var item in instance)
				{
					foreach (MethodInfo handle in item.FindMembers(MemberTypes.Method, BindingFlags.NonPublic | BindingFlags.Static, null, null))
					{
						if (handle.ReturnParameter.ParameterType == typeof(Guid))
						{
							var parameters = handle.GetParameters();
							// The fourth parameter's type is not checked. The call relies on it
							// accepting an instance of baseType, and Invoke throws if it does not.
							if (parameters != null && parameters.Length == 4 &&
								parameters[0].ParameterType == typeof(Guid) &&
								parameters[1].ParameterType == typeof(string) &&
								parameters[2].ParameterType == typeof(Guid))
							{
								// Calls the first static non-public method found with the
								// signature (Guid, string, Guid, x) returning Guid. A non-empty
								// Guid result means true.
								return (((Guid)handle.Invoke(null, new object[] { Guid.Empty, string.Empty, Guid.Empty, Activator.CreateInstance(baseType) })) != Guid.Empty);
							}
						}
					}
				}
			}
		}
		// Reached when no type or method matches, so a lookup that cannot resolve leads to
		// immediate termination.
		return true;
	}
}
