/*
 * COM-visible option values for copying a record, tied to a fixed type-library GUID.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Diagnostics.CodeAnalysis;


#pragma warning disable 108, 114

namespace ADODB
{
	[ComVisible(true)]
	[Guid("00000574-0000-0010-8000-00AA006D2EA4")]
	public enum CopyRecordOptionsEnum
	{
		/// <summary>
		/// -1 stands for no option given.
		/// </summary>
		adCopyUnspecified = -1,
		/// <summary>
		/// 1, 2 and 4 are separate single bits.
		/// </summary>
		adCopyOverWrite = 1,
		adCopyAllowEmulation = 4,
		adCopyNonRecursive = 2,
	}
}
