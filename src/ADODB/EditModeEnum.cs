/*
 * COM-visible edit-state values for a record, bound to a fixed GUID.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Diagnostics.CodeAnalysis;


#pragma warning disable 108, 114

namespace ADODB
{
	[ComVisible(true)]
	[Guid("00000526-0000-0010-8000-00AA006D2EA4")]
	public enum EditModeEnum
	{
		/// <summary>
		/// 0 means no edit is pending; the other values are the single bits 1, 2 and 4.
		/// </summary>
		adEditNone = 0,
		adEditInProgress = 1,
		adEditAdd = 2,
		adEditDelete = 4,
	}
}
