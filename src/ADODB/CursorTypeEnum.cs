/*
 * COM-visible cursor kinds, numbered 0 to 3, with a hidden -1 for no choice.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Diagnostics.CodeAnalysis;


#pragma warning disable 108, 114

namespace ADODB
{
	[ComVisible(true)]
	[Guid("0000051B-0000-0010-8000-00AA006D2EA4")]
	public enum CursorTypeEnum
	{
		/// <summary>
		/// Hidden from type-library browsers; -1 means no cursor type chosen.
		/// </summary>
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		adOpenUnspecified = -1,
		adOpenForwardOnly = 0,
		adOpenKeyset = 1,
		adOpenDynamic = 2,
		/// <summary>
		/// Values 0 to 3 run in sequence, so a cast of any integer outside this range produces an
		/// unnamed member.
		/// </summary>
		adOpenStatic = 3,
	}
}
