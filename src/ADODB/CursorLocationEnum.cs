/*
 * COM-visible choices for where a cursor is located, bound to a fixed type-library GUID.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Diagnostics.CodeAnalysis;


#pragma warning disable 108, 114

namespace ADODB
{
	[ComVisible(true)]
	[Guid("0000052F-0000-0010-8000-00AA006D2EA4")]
	public enum CursorLocationEnum
	{
		/// <summary>
		/// FHidden keeps this member out of type-library browsers but leaves it usable.
		/// </summary>
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		adUseNone = 1,
		adUseServer = 2,
		adUseClient = 3,
		/// <summary>
		/// Shares value 3 with adUseClient, so once converted to a number the two cannot be told
		/// apart.
		/// </summary>
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		adUseClientBatch = 3,
	}
}
