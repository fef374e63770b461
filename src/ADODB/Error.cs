/*
 * Imports a dual COM interface that describes one error with read-only properties: number, source,
 * description, help file and context, SQL state and native error code. Each getter is an
 * InternalCall stub, and runtime COM interop sends the call to the underlying object through the
 * vtable or through IDispatch with the matching DispId.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Diagnostics.CodeAnalysis;


#pragma warning disable 108, 114

namespace ADODB
{
	/// <summary>
	/// ComImport means no managed class implements this interface; instances come only from COM.
	/// </summary>
	[ComImport]
	[ComVisible(true)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
	[DefaultMember("Description")]
	[Guid("00000500-0000-0010-8000-00AA006D2EA4")]
	public interface Error
	{
		[DispId(1)]
		int Number {
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			get;
		}

		[DispId(2)]
		string Source {
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(0)]
		string Description {
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(3)]
		string HelpFile {
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(4)]
		int HelpContext {
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			get;
		}

		[DispId(5)]
		string SQLState {
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(6)]
		int NativeError {
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(6)]
			get;
		}
	}
}
