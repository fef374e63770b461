/*
 * Delegate shape for connect-complete connection event handlers, receiving the error object, a
 * writable status and the connection that raised the event.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Diagnostics.CodeAnalysis;


#pragma warning disable 108, 114

namespace ADODB
{
	/// <summary>
	/// adStatus is passed by reference, so a handler can change the status the event source reads
	/// afterwards.
	/// </summary>
	[ComVisible(false)]
	
	public delegate void ConnectionEvents_ConnectCompleteEventHandler([MarshalAs(UnmanagedType.Interface), In] Error pError, [In][Out] ref EventStatusEnum adStatus, [MarshalAs(UnmanagedType.Interface), In] Connection pConnection);
}
