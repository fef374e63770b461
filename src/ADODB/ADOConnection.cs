/*
 * Declares managed views of several ADO COM interfaces (collections, commands, connections,
 * parameters and records) so .NET code can call ADO objects through the runtime-callable wrapper.
 * Each interface is marked ComImport with a fixed Guid, so casting a COM object to it asks that
 * object for the interface. Every member carries a DispId, so late-bound IDispatch callers reach
 * the same member the vtable call does. Members hold no state or logic; each call passes straight
 * to the COM object. _DynaCollection extends _Collection with Append and Delete, while _Command,
 * _Connection, _Parameter and _Record build on Command25, Connection15 and _ADO.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ADODB
{
    /// <summary>
    /// For a ComImport interface, the order in which members are declared fixes the vtable slots
    /// the runtime calls, so members must not be reordered, inserted or removed. FDual lets the
    /// same members be reached through the vtable and through IDispatch.
    /// </summary>
    [ComVisible(true)]
    [Guid("00000512-0000-0010-8000-00AA006D2EA4")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface _Collection : System.Collections.IEnumerable
    {
        [DispId(1)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
        }

        /// <summary>
        /// DispId -4 is the standard enumerator id. The named marshaler turns the IEnumVARIANT the
        /// object returns into an IEnumerator, which is what makes foreach work. The marshaler is
        /// named by an assembly-qualified string resolved at run time, so that assembly must be
        /// loadable. FRestricted hides the member from macro-language callers.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Refresh();
    }

    /// <summary>
    /// DefaultMember makes Parameters the member late-bound callers reach when they use the object
    /// without naming a member.
    /// </summary>
    [ComVisible(true)]
    [Guid("B08400BD-F9D1-4D02-B856-71D5DBA123E9")]
    [DefaultMember("Parameters")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface _Command : Command25
    {
        /// <summary>
        /// SpecialName with the let_ prefix marks a property-put accessor. The value travels as a
        /// VARIANT, so the parameter is typed object rather than a specific type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1)]
        new void let_ActiveConnection([MarshalAs(UnmanagedType.Struct), In] object ppvObject);

        /// <summary>
        /// RecordsAffected comes back as an out VARIANT. Parameters is sent by reference as a
        /// VARIANT and may be omitted. Options defaults to -1, which is passed to COM unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new Recordset Execute([MarshalAs(UnmanagedType.Struct), Optional] out object RecordsAffected, [MarshalAs(UnmanagedType.Struct), In, Optional] ref object Parameters, [In] int Options = -1);

        /// <summary>
        /// The returned interface is converted by the custom marshaler named in the string, which
        /// is looked up at run time, so renaming that type breaks this call. Size carries the
        /// ADO_LONGPTR alias but marshals as a 32-bit int. If Value is omitted, C# passes
        /// Type.Missing, which COM receives as a missing argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "ADODB.ParameterToInternalParameterMarshaler")]
        new Parameter CreateParameter([MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("")] string Name, [In, Optional, DefaultParameterValue(DataTypeEnum.adEmpty)] DataTypeEnum Type, [In, Optional, DefaultParameterValue(ParameterDirectionEnum.adParamInput)] ParameterDirectionEnum Direction, [In, Optional, DefaultParameterValue(0), ComAliasName("ADODB.ADO_LONGPTR")] int Size, [MarshalAs(UnmanagedType.Struct), In, Optional] object Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        new void Cancel();
    }

    [ComVisible(true)]
    [Guid("00000550-0000-0010-8000-00AA006D2EA4")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [DefaultMember("ConnectionString")]
    [ComImport]
    public interface _Connection : Connection15
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void Close();

        /// <summary>
        /// CommandText is sent as a BSTR. RecordsAffected is returned as an out VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new Recordset Execute([In, MarshalAs(UnmanagedType.BStr)] string CommandText, [MarshalAs(UnmanagedType.Struct), Optional] out object RecordsAffected, [In] int Options = -1);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        new int BeginTrans();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        new void CommitTrans();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        new void RollbackTrans();

        /// <summary>
        /// All three strings default to empty and are sent as BSTRs. Options defaults to -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void Open([MarshalAs(UnmanagedType.BStr), In] string ConnectionString = "", [MarshalAs(UnmanagedType.BStr), In] string UserID = "", [MarshalAs(UnmanagedType.BStr), In] string Password = "", [In] int Options = -1);

        /// <summary>
        /// Restrictions and SchemaID are optional VARIANTs. When either is omitted, COM sees it as
        /// a missing argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new Recordset OpenSchema([In] SchemaEnum Schema, [MarshalAs(UnmanagedType.Struct), In, Optional] object Restrictions, [MarshalAs(UnmanagedType.Struct), In, Optional] object SchemaID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        new void Cancel();
    }

    /// <summary>
    /// Repeats the three _Collection members with new, in the same order and with the same DispIds,
    /// ahead of Append and Delete. This keeps the slot layout matching the base collection followed
    /// by the two added methods.
    /// </summary>
    [ComVisible(true)]
    [Guid("00000513-0000-0010-8000-00AA006D2EA4")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface _DynaCollection : _Collection
    {
        [DispId(1)]
        new int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
        }

        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        new void Refresh();

        /// <summary>
        /// The argument is marshaled as IDispatch, so the object passed must expose IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        void Append([MarshalAs(UnmanagedType.IDispatch), In] object Object);

        /// <summary>
        /// Index is sent as a VARIANT, so its type is left for the COM side to interpret.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809345)]
        void Delete([MarshalAs(UnmanagedType.Struct), In] object Index);
    }

    /// <summary>
    /// DefaultMember makes Value the member reached when the object is used without naming a
    /// member.
    /// </summary>
    [ComVisible(true)]
    [Guid("0000050C-0000-0010-8000-00AA006D2EA4")]
    [DefaultMember("Value")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface _Parameter : _ADO
    {
        /// <summary>
        /// The chunk is passed as a VARIANT, so any value the COM side accepts can be supplied.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void AppendChunk([MarshalAs(UnmanagedType.Struct), In] object Val);
    }

    [ComVisible(true)]
    [Guid("00000562-0000-0010-8000-00AA006D2EA4")]
    [DefaultMember("Fields")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
    public interface _Record : _ADO
    {
        /// <summary>
        /// get_, let_ and set_ share DispId 1 because they are accessors of one property. The
        /// getter returns a VARIANT. let_ writes a string by value (property put), while set_
        /// passes a Connection interface reference (property putref).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_ActiveConnection();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1)]
        void let_ActiveConnection([In, MarshalAs(UnmanagedType.BStr)] string pvar);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1)]
        void set_ActiveConnection([In, MarshalAs(UnmanagedType.Interface)] Connection pvar);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(3)]
        void let_Source([In, MarshalAs(UnmanagedType.BStr)] string pvar);

        /// <summary>
        /// MoveRecord and CopyRecord both return a BSTR. Their strings default to empty, their
        /// Options default to the Unspecified member of the matching enum, and Async defaults to
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string MoveRecord([In, MarshalAs(UnmanagedType.BStr)] string Source = "", [In, MarshalAs(UnmanagedType.BStr)] string Destination = "", [In, MarshalAs(UnmanagedType.BStr)] string UserName = "", [In, MarshalAs(UnmanagedType.BStr)] string Password = "", [In] MoveRecordOptionsEnum Options = MoveRecordOptionsEnum.adMoveUnspecified, [In] bool Async = false);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string CopyRecord([In, MarshalAs(UnmanagedType.BStr)] string Source = "", [In, MarshalAs(UnmanagedType.BStr)] string Destination = "", [In, MarshalAs(UnmanagedType.BStr)] string UserName = "", [In, MarshalAs(UnmanagedType.BStr)] string Password = "", [In] CopyRecordOptionsEnum Options = CopyRecordOptionsEnum.adCopyUnspecified, [In] bool Async = false);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void DeleteRecord([In, MarshalAs(UnmanagedType.BStr)] string Source = "", [In] bool Async = false);

        /// <summary>
        /// Source and ActiveConnection are optional VARIANTs. By default Mode is adModeUnknown,
        /// CreateOptions is adFailIfNotExists and Options is adOpenRecordUnspecified.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void Open([MarshalAs(UnmanagedType.Struct), In, Optional] object Source, [MarshalAs(UnmanagedType.Struct), In, Optional] object ActiveConnection, [In] ConnectModeEnum Mode = ConnectModeEnum.adModeUnknown, [In] RecordCreateOptionsEnum CreateOptions = RecordCreateOptionsEnum.adFailIfNotExists, [In] RecordOpenOptionsEnum Options = RecordOpenOptionsEnum.adOpenRecordUnspecified, [In, MarshalAs(UnmanagedType.BStr)] string UserName = "", [In, MarshalAs(UnmanagedType.BStr)] string Password = "");

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void Close();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Recordset GetChildren();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        void Cancel();
    }
}
