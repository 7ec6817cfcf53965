// Stand-in for the C runtime the converted code calls: heap blocks (new, delete, malloc, free),
// memmove and byte I/O on a FILE from the machine's C library, the failed-allocation handler,
// and the 64-bit time functions.
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
	[DllImport("libc")]
	internal static extern void* memmove(void* dst, void* src, uint n);

	internal static void* malloc(uint n)
	{
		return (void*)Marshal.AllocHGlobal((int)n);
	}

	internal static void free(void* p)
	{
		if (p != null)
		{
			Marshal.FreeHGlobal((IntPtr)p);
		}
	}

	internal static void* @new(uint n)
	{
		// operator new never hands back null for a zero size.
		return malloc(n == 0u ? 1u : n);
	}

	internal static void delete(void* p)
	{
		free(p);
	}

	// Placement delete: the storage belongs to someone else, so nothing is freed.
	internal static void delete(void* p, void* place)
	{
	}

	// An allocation that can't be made.
	internal static void ThrowBadAllocation()
	{
		throw new OutOfMemoryException("bad allocation");
	}

	[DllImport("libc")]
	internal static extern int fgetc(_iobuf* file);

	[DllImport("libc")]
	internal static extern int fputc(int c, _iobuf* file);

	[DllImport("libc")]
	internal static extern int ungetc(int c, _iobuf* file);

	internal static long _time64(long* t)
	{
		long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		if (t != null)
		{
			*t = now;
		}
		return now;
	}

	internal static int _localtime64_s(tm* @out, long* t)
	{
		// 22 is EINVAL: no target, no time, or a time before 1970 or after 3000-12-31 23:59:59 UTC.
		int* fields = (int*)@out;
		if (@out == null || t == null || *t < 0L || *t > 32535215999L)
		{
			for (int i = 0; @out != null && i < 9; i++)
			{
				fields[i] = -1;
			}
			return 22;
		}
		DateTimeOffset instant = DateTimeOffset.FromUnixTimeSeconds(*t);
		DateTime local = TimeZoneInfo.ConvertTime(instant, TimeZoneInfo.Local).DateTime;
		fields[0] = local.Second;
		fields[1] = local.Minute;
		fields[2] = local.Hour;
		fields[3] = local.Day;
		fields[4] = local.Month - 1;
		fields[5] = local.Year - 1900;
		fields[6] = (int)local.DayOfWeek;
		fields[7] = local.DayOfYear - 1;
		// From the instant: in the repeated hour the local clock time alone is ambiguous.
		fields[8] = TimeZoneInfo.Local.IsDaylightSavingTime(instant) ? 1 : 0;
		return 0;
	}
}
