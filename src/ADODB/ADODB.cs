/*
 * Declares managed views of a COM data-access type library so .NET code can call it through the
 * runtime's COM interop. The enums copy the library's numeric constants. The ComImport classes and
 * interfaces have no bodies: each extern InternalCall member is forwarded by the runtime to the
 * underlying COM object. DispId picks the late-bound member, and MarshalAs picks how each argument
 * crosses the boundary (BStr for strings, VARIANT for object, interface pointers). Derived
 * interfaces redeclare inherited members with new, so each interface lists them in its own slot
 * order. Member order and attribute values must match the COM definitions, because calls are
 * dispatched by position or id rather than by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ADODB
{
	/// <summary>
	/// Values are implicit (0 and 1), so reordering the members would change the numbers sent
	/// across COM.
	/// </summary>
	[ComVisible(true)]
	[Guid("00000540-0000-0010-8000-00AA006D2EA4")]
	public enum MarshalOptionsEnum
	{
		adMarshalAll,
		adMarshalModifiedOnly
	}

	[ComVisible(true)]
	[Guid("00000542-0000-0010-8000-00AA006D2EA4")]
	public enum GetRowsOptionEnum
	{
		/// <summary>
		/// A negative sentinel rather than a row count.
		/// </summary>
		adGetRowsRest = -1
	}

	[ComVisible(true)]
	[Guid("00000546-0000-0010-8000-00AA006D2EA4")]
	public enum FilterGroupEnum
	{
		/// <summary>
		/// Values 0 to 5 are explicit; adFilterPredicate is marked hidden in an exported type
		/// library but stays usable from C#.
		/// </summary>
		adFilterNone = 0,
		adFilterPendingRecords = 1,
		adFilterAffectedRecords = 2,
		adFilterFetchedRecords = 3,
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		adFilterPredicate = 4,
		adFilterConflictingRecords = 5
	}

	[ComVisible(true)]
	[Guid("00000548-0000-0010-8000-00AA006D2EA4")]
	public enum PersistFormatEnum
	{
		/// <summary>
		/// Implicit values 0 and 1; member order fixes them.
		/// </summary>
		adPersistADTG,
		adPersistXML
	}

	[ComVisible(true)]
	[Guid("00000523-0000-0010-8000-00AA006D2EA4")]
	public enum IsolationLevelEnum
	{
		/// <summary>
		/// Several names share a value (256, 4096 and 1048576 each appear twice), so Enum.ToString
		/// on such a value may give either alias.
		/// </summary>
		adXactUnspecified = -1,
		adXactChaos = 16,
		adXactReadUncommitted = 256,
		adXactBrowse = 256,
		adXactCursorStability = 4096,
		adXactReadCommitted = 4096,
		adXactRepeatableRead = 65536,
		adXactSerializable = 1048576,
		adXactIsolated = 1048576
	}

	[ComVisible(true)]
	[Guid("00000528-0000-0010-8000-00AA006D2EA4")]
	public enum PositionEnum
	{
		/// <summary>
		/// All three positions are negative sentinels.
		/// </summary>
		adPosUnknown = -1,
		adPosBOF = -2,
		adPosEOF = -3
	}

	[ComVisible(true)]
	[Guid("00000532-0000-0010-8000-00AA006D2EA4")]
	public enum ObjectStateEnum
	{
		/// <summary>
		/// Closed is 0 and each other state is a single bit (1, 2, 4, 8).
		/// </summary>
		adStateClosed = 0,
		adStateOpen = 1,
		adStateConnecting = 2,
		adStateExecuting = 4,
		adStateFetching = 8
	}

	[ComVisible(true)]
	[Guid("0000051D-0000-0010-8000-00AA006D2EA4")]
	public enum LockTypeEnum
	{
		/// <summary>
		/// The unspecified value -1 is hidden in an exported type library, while the usable lock
		/// types run from 1 to 4.
		/// </summary>
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		adLockUnspecified = -1,
		adLockReadOnly = 1,
		adLockPessimistic = 2,
		adLockOptimistic = 3,
		adLockBatchOptimistic = 4
	}

	[ComVisible(true)]
	[Guid("00000529-0000-0010-8000-00AA006D2EA4")]
	public enum PropertyAttributesEnum
	{
		/// <summary>
		/// The low values 0, 1 and 2 sit apart from the read and write bits 512 and 1024.
		/// </summary>
		adPropNotSupported = 0,
		adPropRequired = 1,
		adPropOptional = 2,
		adPropRead = 512,
		adPropWrite = 1024
	}

	[ComVisible(true)]
	[Guid("0000052B-0000-0010-8000-00AA006D2EA4")]
	public enum ParameterAttributesEnum
	{
		/// <summary>
		/// Each attribute is a distinct single bit: 16, 64 and 128.
		/// </summary>
		adParamSigned = 16,
		adParamNullable = 64,
		adParamLong = 128
	}

	[ComVisible(true)]
	[Guid("0000052C-0000-0010-8000-00AA006D2EA4")]
	public enum ParameterDirectionEnum
	{
		/// <summary>
		/// Implicit values 0 through 4, so member order sets the numbers.
		/// </summary>
		adParamUnknown,
		adParamInput,
		adParamOutput,
		adParamInputOutput,
		adParamReturnValue
	}

	[ComVisible(true)]
	[Guid("00000577-0000-0010-8000-00AA006D2EA4")]
	public enum LineSeparatorEnum
	{
		/// <summary>
		/// LF and CR carry their character codes 10 and 13; CRLF is two characters, so it has no
		/// single code and uses -1.
		/// </summary>
		adLF = 10,
		adCR = 13,
		adCRLF = -1
	}

	[ComVisible(true)]
	[Guid("00000570-0000-0010-8000-00AA006D2EA4")]
	public enum RecordCreateOptionsEnum
	{
		/// <summary>
		/// adCreateStructDoc is int.MinValue, only the top bit. adFailIfNotExists is -1, all 32
		/// bits set, and is the CreateOptions default in RecordClass.Open.
		/// </summary>
		adCreateCollection = 8192,
		adCreateStructDoc = int.MinValue,
		adCreateNonCollection = 0,
		adOpenIfExists = 33554432,
		adCreateOverwrite = 67108864,
		adFailIfNotExists = -1
	}

	[ComVisible(true)]
	[Guid("00000571-0000-0010-8000-00AA006D2EA4")]
	public enum RecordOpenOptionsEnum
	{
		/// <summary>
		/// adOpenSource and adOpenOutput share 8388608; only the first is hidden.
		/// </summary>
		adOpenRecordUnspecified = -1,
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		adOpenSource = 8388608,
		adOpenOutput = 8388608,
		adOpenAsync = 4096,
		adDelayFetchStream = 16384,
		adDelayFetchFields = 32768,
		adOpenExecuteCommand = 65536
	}

	[ComVisible(true)]
	[Guid("00000573-0000-0010-8000-00AA006D2EA4")]
	public enum MoveRecordOptionsEnum
	{
		/// <summary>
		/// The option values 1, 2 and 4 are single bits; -1 marks unspecified and is the MoveRecord
		/// default.
		/// </summary>
		adMoveUnspecified = -1,
		adMoveOverWrite = 1,
		adMoveDontUpdateLinks = 2,
		adMoveAllowEmulation = 4
	}

	/// <summary>
	/// A COM-created class with no class interface of its own. DefaultMember names Value as the
	/// member late-bound callers reach by default. Only Properties and AppendChunk are declared on
	/// the class here.
	/// </summary>
	[ComImport]
	[DefaultMember("Value")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	[Guid("0000050B-0000-0010-8000-00AA006D2EA4")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed)]
	public class ParameterClass : _Parameter, Parameter
	{
		/// <summary>
		/// The returned interface passes through the custom marshaler type named in MarshalType
		/// instead of default interface marshaling.
		/// </summary>
		[DispId(500)]
		public virtual extern Properties Properties { [DispId(500)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "ADODB.PropertiesToInternalPropertiesMarshaler")] get; }
		/// <summary>
		/// Val crosses as a VARIANT, so any value a VARIANT can hold is passed as is.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void AppendChunk([In][MarshalAs(UnmanagedType.Struct)] object Val);
	}

	/// <summary>
	/// Late-bound callers reach Fields as the default member.
	/// </summary>
	[ComImport]
	[DefaultMember("Fields")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	[Guid("00000560-0000-0010-8000-00AA006D2EA4")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed)]
	public class RecordClass : _Record, Record
	{
		[DispId(500)]
		public virtual extern Properties Properties { [DispId(500)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "ADODB.PropertiesToInternalPropertiesMarshaler")] get; }
		/// <summary>
		/// DispId 1 is shared by three accessors. get_ returns a VARIANT, let_ assigns a string by
		/// value, and set_ assigns a Connection interface reference. This is the COM propget,
		/// propput and propputref split; SpecialName marks them as accessor methods.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get_ActiveConnection();
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern void let_ActiveConnection([In][MarshalAs(UnmanagedType.BStr)] string pvar);
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern void set_ActiveConnection([In][MarshalAs(UnmanagedType.Interface)] Connection pvar);
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern void let_Source([In][MarshalAs(UnmanagedType.BStr)] string pvar);
		/// <summary>
		/// Every argument has a default: empty strings, the unspecified option and Async false. The
		/// result comes back as a BStr.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string MoveRecord([In][MarshalAs(UnmanagedType.BStr)] string Source = "", [In][MarshalAs(UnmanagedType.BStr)] string Destination = "", [In][MarshalAs(UnmanagedType.BStr)] string UserName = "", [In][MarshalAs(UnmanagedType.BStr)] string Password = "", [In] MoveRecordOptionsEnum Options = MoveRecordOptionsEnum.adMoveUnspecified, [In] bool Async = false);
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string CopyRecord([In][MarshalAs(UnmanagedType.BStr)] string Source = "", [In][MarshalAs(UnmanagedType.BStr)] string Destination = "", [In][MarshalAs(UnmanagedType.BStr)] string UserName = "", [In][MarshalAs(UnmanagedType.BStr)] string Password = "", [In] CopyRecordOptionsEnum Options = CopyRecordOptionsEnum.adCopyUnspecified, [In] bool Async = false);
		/// <summary>
		/// Source defaults to an empty string and Async to false.
		/// </summary>
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DeleteRecord([In][MarshalAs(UnmanagedType.BStr)] string Source = "", [In] bool Async = false);
		/// <summary>
		/// Source and ActiveConnection are optional VARIANTs. CreateOptions defaults to -1 and
		/// Options to the unspecified value, with empty credentials.
		/// </summary>
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Open([In][Optional][MarshalAs(UnmanagedType.Struct)] object Source, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ActiveConnection, [In] ConnectModeEnum Mode = ConnectModeEnum.adModeUnknown, [In] RecordCreateOptionsEnum CreateOptions = RecordCreateOptionsEnum.adFailIfNotExists, [In] RecordOpenOptionsEnum Options = RecordOpenOptionsEnum.adOpenRecordUnspecified, [In][MarshalAs(UnmanagedType.BStr)] string UserName = "", [In][MarshalAs(UnmanagedType.BStr)] string Password = "");
		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Close();
		/// <summary>
		/// The result is marshaled as a Recordset interface pointer.
		/// </summary>
		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Recordset GetChildren();
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Cancel();
	}

	/// <summary>
	/// A dual interface that the runtime can call through its vtable or through IDispatch.
	/// GetEnumerator and Refresh are redeclared with new so they keep slots in this interface's own
	/// layout.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
	[ComVisible(true)]
	[Guid("00000504-0000-0010-8000-00AA006D2EA4")]
	public interface Properties : _Collection
	{
		[DispId(1)]
		int Count { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// DispId -4 is the standard COM enumeration id. The named custom marshaler wraps the COM
		/// enumerator as an IEnumerator, so C# foreach works over the collection.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		new void Refresh();

		/// <summary>
		/// DispId 0 makes this the default member. The Index VARIANT is handed to the COM side
		/// unchanged.
		/// </summary>
		[DispId(0)]
		Property this[[In][MarshalAs(UnmanagedType.Struct)] object Index] { [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}

	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
	[DefaultMember("Value")]
	[ComVisible(true)]
	[Guid("00000503-0000-0010-8000-00AA006D2EA4")]
	public interface Property
	{
		/// <summary>
		/// Value is the default member (DispId 0), read and written as a VARIANT.
		/// </summary>
		[DispId(0)]
		object Value
		{
			[DispId(0)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(0)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.Struct)]
			[param: In]
			set;
		}

		/// <summary>
		/// Name and Type are read-only; Attributes below has both get and set.
		/// </summary>
		[DispId(1610743810)]
		string Name { [DispId(1610743810)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(1610743811)]
		DataTypeEnum Type { [DispId(1610743811)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(1610743812)]
		int Attributes { [DispId(1610743812)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
	}

	/// <summary>
	/// Besides the enumeration members, Append and Delete are redeclared with new so they keep this
	/// interface's slot order.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
	[ComVisible(true)]
	[Guid("0000050D-0000-0010-8000-00AA006D2EA4")]
	public interface Parameters : _DynaCollection
	{
		[DispId(1)]
		int Count { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		new void Refresh();

		/// <summary>
		/// The appended object crosses as an IDispatch pointer, not as a VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809344)]
		new void Append([In][MarshalAs(UnmanagedType.IDispatch)] object Object);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809345)]
		new void Delete([In][MarshalAs(UnmanagedType.Struct)] object Index);

		[DispId(0)]
		Parameter this[[In][MarshalAs(UnmanagedType.Struct)] object Index] { [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}

	/// <summary>
	/// The base of the Fields15, Fields20, Fields chain; it is hidden in an exported type library.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
	[ComVisible(true)]
	[Guid("00000506-0000-0010-8000-00AA006D2EA4")]
	public interface Fields15 : _Collection
	{
		[DispId(1)]
		int Count { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		new void Refresh();

		[DispId(0)]
		Field this[[In][MarshalAs(UnmanagedType.Struct)] object Index] { [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}

	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
	[ComVisible(true)]
	[Guid("0000054D-0000-0010-8000-00AA006D2EA4")]
	public interface Fields20 : Fields15
	{
		/// <summary>
		/// Count, GetEnumerator, Refresh and the indexer repeat Fields15's members in the same
		/// order before the new members, keeping the inherited slots first.
		/// </summary>
		[DispId(1)]
		new int Count { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		new void Refresh();

		[DispId(0)]
		new Field this[[In][MarshalAs(UnmanagedType.Struct)] object Index] { [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// Hidden in an exported type library. DefinedSize carries the ADO_LONGPTR alias but is
		/// declared as int here.
		/// </summary>
		[DispId(1610874880)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void _Append([In][MarshalAs(UnmanagedType.BStr)] string Name, [In] DataTypeEnum Type, [In][ComAliasName("ADODB.ADO_LONGPTR")] int DefinedSize = 0, [In] FieldAttributeEnum Attrib = FieldAttributeEnum.adFldUnspecified);
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Delete([In][MarshalAs(UnmanagedType.Struct)] object Index);
	}

	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
	[ComVisible(true)]
	[Guid("00000564-0000-0010-8000-00AA006D2EA4")]
	public interface Fields : Fields20
	{
		/// <summary>
		/// Fields repeats every Fields20 member in the same order, then adds Append, Update, Resync
		/// and CancelUpdate after them.
		/// </summary>
		[DispId(1)]
		int Count { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		new void Refresh();

		[DispId(0)]
		new Field this[[In][MarshalAs(UnmanagedType.Struct)] object Index] { [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(1610874880)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new void _Append([In][MarshalAs(UnmanagedType.BStr)] string Name, [In] DataTypeEnum Type, [In][ComAliasName("ADODB.ADO_LONGPTR")] int DefinedSize = 0, [In] FieldAttributeEnum Attrib = FieldAttributeEnum.adFldUnspecified);
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new void Delete([In][MarshalAs(UnmanagedType.Struct)] object Index);
		/// <summary>
		/// Optional with DefaultParameterValue gives the defaults 0 and adFldUnspecified, and
		/// FieldValue is an optional VARIANT. _Append above uses ordinary C# defaults instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void Append([In][MarshalAs(UnmanagedType.BStr)] string Name, [In] DataTypeEnum Type, [In][Optional][DefaultParameterValue(0)][ComAliasName("ADODB.ADO_LONGPTR")] int DefinedSize, [In][Optional][DefaultParameterValue(FieldAttributeEnum.adFldUnspecified)] FieldAttributeEnum Attrib, [In][Optional][MarshalAs(UnmanagedType.Struct)] object FieldValue);
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Update();
		/// <summary>
		/// When no argument is given, ResyncValues is adResyncAllValues.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Resync([In] ResyncEnum ResyncValues = ResyncEnum.adResyncAllValues);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void CancelUpdate();
	}
}
