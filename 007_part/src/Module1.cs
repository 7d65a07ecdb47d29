/*
 * Opens, reads from and closes HID devices on Windows by calling setupapi, kernel32 and C runtime
 * functions through raw-pointer P/Invoke. Device records and enumeration nodes are unmanaged
 * blocks read and written at fixed byte offsets, and enumeration results form a linked list whose
 * next pointer sits at offset 32. The open helpers enumerate, match vendor and product IDs (and
 * optionally a serial string), open the matching path and free the list, then hand the device
 * pointer back as an Int32 that HID_closeDevice later accepts. hid_init and hid_exit share the
 * initialized flag and lib_handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module1
{
	/// <summary>
	/// Every import passes and returns raw pointers, so callers own all allocation and release;
	/// kernel32, setupapi and oleaut32 use StdCall while the msvcrt imports use Cdecl.
	/// </summary>
	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* LocalFree(void* p0);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern char* _wcsdup(char* p0);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int CloseHandle(void* p0);

	[DllImport("setupapi.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int SetupDiEnumDeviceInterfaces(void* p0, _SP_DEVINFO_DATA* p1, _GUID* p2, uint p3, _SP_DEVICE_INTERFACE_DATA* p4);

	[DllImport("setupapi.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int SetupDiGetDeviceInterfaceDetailA(void* p0, _SP_DEVICE_INTERFACE_DATA* p1, _SP_DEVICE_INTERFACE_DETAIL_DATA_A* p2, uint p3, uint* p4, _SP_DEVINFO_DATA* p5);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int wcscmp(char* p0, char* p1);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int CancelIo(void* p0);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int DeviceIoControl(void* p0, uint p1, void* p2, uint p3, void* p4, uint p5, uint* p6, _OVERLAPPED* p7);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* CreateEventW(_SECURITY_ATTRIBUTES* p0, int p1, int p2, char* p3);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern HINSTANCE__* LoadLibraryA(sbyte* p0);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int ResetEvent(void* p0);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint GetLastError();

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GetOverlappedResult(void* p0, _OVERLAPPED* p1, uint* p2, int p3);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* memset(void* p0, int p1, uint p2);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int ReadFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern sbyte* strncpy(sbyte* p0, sbyte* p1, uint p2);

	[DllImport("setupapi.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int SetupDiDestroyDeviceInfoList(void* p0);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint FormatMessageW(uint p0, void* p1, uint p2, uint p3, char* p4, uint p5, sbyte** p6);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int strtol(sbyte* p0, sbyte** p1, int p2);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int WriteFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4);

	/// <summary>
	/// Imported under another name so that the strstr wrapper below can keep the C name.
	/// </summary>
	[DllImport("msvcrt.dll", EntryPoint = "strstr", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern sbyte* crt_strstr(sbyte* p0, sbyte* p1);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint WaitForSingleObject(void* p0, uint p1);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint strlen(sbyte* p0);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* malloc(uint p0);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* calloc(uint p0, uint p1);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void free(void* p0);

	[DllImport("setupapi.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* SetupDiGetClassDevsA(_GUID* p0, sbyte* p1, HWND__* p2, uint p3);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int FreeLibrary(HINSTANCE__* p0);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* CreateFileA(sbyte* p0, uint p1, uint p2, _SECURITY_ATTRIBUTES* p3, uint p4, uint p5, void* p6);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* memcpy(void* p0, void* p1, uint p2);

	[DllImport("msvcrt.dll", EntryPoint = "??2@YAPAXI@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* @new(uint p0);

	[DllImport("oleaut32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SysFreeString(char* p0);

	[DllImport("ole32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* CoTaskMemAlloc(uint p0);

	[DllImport("oleaut32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int SafeArrayPutElement(tagSAFEARRAY* p0, int* p1, void* p2);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int wcstombs_s(uint* p0, sbyte* p1, uint p2, char* p3, uint p4);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint wcslen(char* p0);

	[DllImport("oleaut32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern tagSAFEARRAY* SafeArrayCreate(ushort p0, uint p1, tagSAFEARRAYBOUND* p2);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern sbyte* strcpy(sbyte* p0, sbyte* p1);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint mbstowcs(char* p0, sbyte* p1, uint p2);

	[DllImport("oleaut32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern char* SysAllocString(char* p0);

	/// <summary>
	/// Forwards to the C runtime strstr, so the result is a pointer into _Str at the first match,
	/// or null when _SubStr does not occur.
	/// </summary>
	internal static sbyte* strstr(
				sbyte *_Str,
				sbyte *_SubStr
				)
	{
		sbyte* result = crt_strstr(_Str, _SubStr);
		return result;
	}

	/// <summary>
	/// Builds a 48-byte (0x30) device record: the handle at offset 0 starts at -1, the same value
	/// open_device tests for a failed open, and the flag at offset 4 starts at 1, which hid_read
	/// treats as blocking.
	/// </summary>
	internal static hid_device_* new_hid_device()
	{
		hid_device_ *result;
		result = (hid_device_ *) calloc(1, 0x30);
		byte* fields = (byte*)result;
		*((Int32*)(fields + 0)) = -1;
		*((Int32*)(fields + 4)) = 1;
		*((Int32*)(fields + 8)) = 0;
		*((Int32*)(fields + 12)) = 0;
		*((Int32*)(fields + 16)) = 0;
		*((Int32*)(fields + 20)) = 0;
		*((Int32*)(fields + 24)) = 0;
		// Zeroes the 20 bytes from offset 28 to the end of the record, and the next line then
		// stores the event handle at offset 44 inside that range.
		memset(fields + 28, 0, 0x14);
		*((void**)(fields + 44)) = CreateEventW(null, 0, 0, null);
		return result;
	}

	/// <summary>
	/// Asks for read and write access and overlapped I/O; the retry differs from the first call
	/// only in its share-mode argument (0 then 3), so the path can still be opened when the first,
	/// exclusive attempt fails.
	/// </summary>
	internal static void* open_device(
				sbyte *path
				)
	{
		void *result;
		result = CreateFileA(path, 0xC0000000, 0, null, 3, 0x40000000, null);
		if ((IntPtr)result == new IntPtr(-1))
			result = CreateFileA(path, 0xC0000000, 3, null, 3, 0x40000000, null);
		return result;
	}

	/// <summary>
	/// Runs lookup_functions only while initialized is 0, so repeated calls after a success return
	/// 0 without further work; on a negative result it calls hid_exit to release lib_handle and
	/// returns -1.
	/// </summary>
	internal static int hid_init()
	{
		if (initialized == 0)
		{
			if (lookup_functions() < 0)
			{
				hid_exit();
				return -1;
			}
			initialized = 1;
		}
		return 0;
	}

	/// <summary>
	/// Always returns 0; clearing initialized makes the next hid_init repeat the lookup.
	/// </summary>
	internal static int hid_exit()
	{
		if (lib_handle != null)
			FreeLibrary(lib_handle);
		lib_handle = null;
		initialized = 0;
		return 0;
	}

	/// <summary>
	/// Walks the list through the next pointer at offset 32, reading it before the node is freed,
	/// and releases the four strings at offsets 0, 8, 16 and 20 and then the node itself; a null
	/// list does nothing.
	/// </summary>
	internal static void hid_free_enumeration(hid_device_info* devs)
	{
		hid_device_info* d = devs;
		while (d != null)
		{
			byte* info = (byte*)d;
			hid_device_info* next = *((hid_device_info**)(info + 32));
			free(*((void**)(info + 0)));
			free(*((void**)(info + 8)));
			free(*((void**)(info + 16)));
			free(*((void**)(info + 20)));
			free(d);
			d = next;
		}
	}

	/// <summary>
	/// Takes the first node matching both IDs, or, when serial_number is given, the first whose
	/// wide serial at offset 8 equals it.
	/// </summary>
	internal static hid_device_* hid_open(ushort vendor_id, ushort product_id, char* serial_number)
	{
		sbyte* path_to_open = null;
		hid_device_* handle = null;
		hid_device_info* devs = hid_enumerate(vendor_id, product_id);
		hid_device_info* cur_dev = devs;
		while (cur_dev != null)
		{
			byte* info = (byte*)cur_dev;
			if (*((ushort*)(info + 4)) == vendor_id && *((ushort*)(info + 6)) == product_id)
			{
				if (serial_number != null)
				{
					if (wcscmp(serial_number, *((char**)(info + 8))) == 0)
					{
						path_to_open = *((sbyte**)(info + 0));
						break;
					}
				}
				else
				{
					path_to_open = *((sbyte**)(info + 0));
					break;
				}
			}
			cur_dev = *((hid_device_info**)(info + 32));
		}
		// The path belongs to the enumeration list, so it is opened before the list is freed; with
		// no match the result is null.
		if (path_to_open != null)
			handle = hid_open_path(path_to_open);
		hid_free_enumeration(devs);
		return handle;
	}

	/// <summary>
	/// Offset 4 holds the blocking flag, so a blocking device passes -1 as the timeout and a
	/// non-blocking one passes 0.
	/// </summary>
	internal static int hid_read(hid_device_* dev, byte* data, uint length)
	{
		int milliseconds = *((int*)((byte*)dev + 4)) != 0 ? -1 : 0;
		return hid_read_timeout(dev, data, length, milliseconds);
	}

	/// <summary>
	/// Stores the inverse of nonblock: for example nonblock 1 writes 0 and nonblock 0 writes 1,
	/// which is what hid_read tests.
	/// </summary>
	internal static int hid_set_nonblocking(hid_device_* dev, int nonblock)
	{
		*((int*)((byte*)dev + 4)) = nonblock == 0 ? 1 : 0;
		return 0;
	}

	/// <summary>
	/// Pending I/O on the handle at offset 0 is cancelled before that handle and the event at
	/// offset 44 are closed; the error text at offset 12 is released with LocalFree and the buffer
	/// at offset 24 with free.
	/// </summary>
	internal static void hid_close(hid_device_* dev)
	{
		if (dev == null)
			return;
		byte* fields = (byte*)dev;
		CancelIo(*((void**)(fields + 0)));
		CloseHandle(*((void**)(fields + 44)));
		CloseHandle(*((void**)(fields + 0)));
		LocalFree(*((void**)(fields + 12)));
		free(*((void**)(fields + 24)));
		free(dev);
	}

	/// <summary>
	/// The returned text lives at offset 12 of the record, so it stays valid only until hid_close
	/// releases it.
	/// </summary>
	internal static char* hid_error(hid_device_* dev)
	{
		return *((char**)((byte*)dev + 12));
	}

	/// <summary>
	/// Returns the fixed value 10.
	/// </summary>
	internal static int GetNum()
	{
		return 10;
	}

	/// <summary>
	/// Converts a narrow C string to a newly allocated wide string; the count includes the
	/// terminator, so "abc" gives 4 characters and an 8-byte allocation.
	/// </summary>
	internal static char* to_wide_string(
				sbyte *text
				)
	{
		char* result;
		UInt32 _Size;
		UInt32 _Old;
		UInt32 _Count;
		_Count = strlen(&text[0]) + 1;
		_Size = _Count;
		// Counts above 0x7FFFFFFF would wrap when doubled, so the byte size is clamped to
		// 0xFFFFFFFF instead.
		if (_Size <= 0x7FFFFFFF)
			_Old = _Size * 2;
		else
			_Old = 0xFFFFFFFF;
		result = (char*) @new(_Old);
		mbstowcs(result, &text[0], _Count);
		return result;
	}

	/// <summary>
	/// Pid comes before Vid in the parameter list; the enumeration is unfiltered, so the ID
	/// comparison below does all the matching.
	/// </summary>
	internal static Int32 HID_openDevice(
				UInt16 Pid,
				UInt16 Vid,
				Byte *serialnum
				)
	{
		hid_device_info* devs = hid_enumerate(0, 0);
		hid_device_info* cur_dev = devs;
		while (cur_dev != null)
		{
			byte* info = (byte*)cur_dev;
			if (*((UInt16*)(info + 4)) == Vid && *((UInt16*)(info + 6)) == Pid)
			{
				char* device_serial = *((char**)(info + 8));
				// The serial is compared only when both the device and the caller supply one, so a
				// device without a serial matches on its IDs alone.
				if (device_serial != null && serialnum != null)
				{
					char* wanted_serial = to_wide_string((sbyte*)serialnum);
					if (wcscmp(wanted_serial, device_serial) != 0)
					{
						cur_dev = *((hid_device_info**)(info + 32));
						continue;
					}
				}
				// The first device that passes is opened and put into non-blocking mode, and the
				// list is freed whether or not the open worked; a failed open returns -1 rather
				// than trying later devices.
				hid_device_* handle = hid_open_path(*((sbyte**)(info + 0)));
				if (handle != null)
					hid_set_nonblocking(handle, 1);
				hid_free_enumeration(devs);
				if (handle == null)
					return -1;
				return (Int32)handle;
			}
			cur_dev = *((hid_device_info**)(info + 32));
		}
		hid_free_enumeration(devs);
		return -1;
	}

	/// <summary>
	/// A handle of 0 is ignored; otherwise the device is closed and hid_exit also clears
	/// initialized and lib_handle.
	/// </summary>
	internal static void HID_closeDevice(
				Int32 longhandle
				)
	{
		hid_device_ *device = (hid_device_ *)longhandle;
		if (longhandle != 0)
		{
			hid_close(device);
			hid_exit();
		}
	}

	/// <summary>
	/// Same search as HID_openDevice without any serial check, so the first device with matching
	/// IDs is opened.
	/// </summary>
	internal static Int32 openDevice_deprecated(
				UInt16 Pid,
				UInt16 Vid
				)
	{
		hid_device_info* devs = hid_enumerate(0, 0);
		hid_device_info* cur_dev = devs;
		while (cur_dev != null)
		{
			byte* info = (byte*)cur_dev;
			if (*((UInt16*)(info + 4)) == Vid && *((UInt16*)(info + 6)) == Pid)
			{
				hid_device_* handle = hid_open_path(*((sbyte**)(info + 0)));
				if (handle != null)
					hid_set_nonblocking(handle, 1);
				hid_free_enumeration(devs);
				if (handle == null)
					return -1;
				return (Int32)handle;
			}
			cur_dev = *((hid_device_info**)(info + 32));
		}
		hid_free_enumeration(devs);
		return -1;
	}
}
