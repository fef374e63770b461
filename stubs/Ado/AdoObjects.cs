// Stand-in for ADO's COM objects (Properties, Errors, Parameters, Recordset): no machine here has ADO's
// COM server, so these plain managed classes implement the ADODB interfaces that ADODB's wrappers call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ADODB;

#pragma warning disable 618 // UCOMIConnectionPoint(Container): the types RecordsetEvents_EventProvider uses

namespace AdoStandIn
{
    /// <summary>A list of named items, found by ordinal or by name as ADO's collections do.</summary>
    [ComVisible(true)]
    public abstract class StubCollection<T> : IEnumerable
    {
        protected readonly List<T> m_items = new List<T>();
        public int Refreshes;

        protected abstract string NameOf(T item);

        public int Count { get { return m_items.Count; } }

        public IEnumerator GetEnumerator() { return m_items.GetEnumerator(); }

        public void Refresh() { Refreshes++; }

        protected int IndexOf(object index)
        {
            int i = index is string ? m_items.FindIndex(item => string.Equals(NameOf(item), (string)index, StringComparison.OrdinalIgnoreCase)) : Convert.ToInt32(index);
            if (i < 0 || i >= m_items.Count)
                throw new COMException("Item cannot be found in the collection corresponding to the requested name or ordinal.", unchecked((int)0x800A0CC1));
            return i;
        }

        protected T Item(object index) { return m_items[IndexOf(index)]; }
    }

    [ComVisible(true)]
    public class StubProperty : Property
    {
        public StubProperty(string name, DataTypeEnum type, int attributes, object value)
        {
            Name = name; Type = type; Attributes = attributes; Value = value;
        }
        public object Value { get; set; }
        public string Name { get; private set; }
        public DataTypeEnum Type { get; private set; }
        public int Attributes { get; set; }
    }

    [ComVisible(true)]
    public class StubProperties : StubCollection<Property>, Properties
    {
        public StubProperties(params Property[] items) { m_items.AddRange(items); }
        protected override string NameOf(Property item) { return item.Name; }
        public Property this[object Index] { get { return Item(Index); } }
    }

    [ComVisible(true)]
    public class StubError : Error
    {
        public int Number { get; set; }
        public string Source { get; set; }
        public string Description { get; set; }
        public string HelpFile { get; set; }
        public int HelpContext { get; set; }
        public string SQLState { get; set; }
        public int NativeError { get; set; }
    }

    [ComVisible(true)]
    public class StubErrors : StubCollection<Error>, Errors
    {
        public StubErrors(params Error[] items) { m_items.AddRange(items); }
        protected override string NameOf(Error item) { return null; }
        public Error this[object Index] { get { return Item(Index); } }
        public void Clear() { m_items.Clear(); }
    }

    /// <summary>A parameter whose value AppendChunk extends, as ADO does for long data.</summary>
    [ComVisible(true)]
    public class StubParameter : Parameter
    {
        public StubParameter(string name, object value)
        {
            Name = name;
            Value = value;
            Properties = new StubProperties(new StubProperty("Name", DataTypeEnum.adVarWChar, (int)PropertyAttributesEnum.adPropRead, name));
        }
        public string Name { get; private set; }
        public object Value { get; private set; }
        public Properties Properties { get; private set; }
        public void AppendChunk(object Val) { Value = Convert.ToString(Value) + Convert.ToString(Val); }
    }

    [ComVisible(true)]
    public class StubParameters : StubCollection<Parameter>, Parameters
    {
        public StubParameters(params Parameter[] items) { m_items.AddRange(items); }
        protected override string NameOf(Parameter item) { return ((StubParameter)item).Name; }
        public Parameter this[object Index] { get { return Item(Index); } }
        public void Append(object Object) { m_items.Add((Parameter)Object); }
        public void Delete(object Index) { m_items.RemoveAt(IndexOf(Index)); }
    }

    /// <summary>A recordset over a list of rows whose one connection point raises RecordsetEvents on its sinks.</summary>
    [ComVisible(true)]
    public class StubRecordset : Recordset, UCOMIConnectionPointContainer
    {
        public readonly StubConnectionPoint Events;
        readonly object[] m_rows;
        public int Position;

        public StubRecordset(params object[] rows)
        {
            m_rows = rows;
            Events = new StubConnectionPoint(this);
        }

        public object Current { get { return m_rows[Position]; } }

        /// <summary>Raises WillMove, moves unless a sink cancels, then raises MoveComplete.</summary>
        public void MoveNext()
        {
            EventStatusEnum status = EventStatusEnum.adStatusOK;
            Events.Raise(sink => sink.WillMove(EventReasonEnum.adRsnMoveNext, ref status, this));
            if (status == EventStatusEnum.adStatusCancel)
                return;
            Position++;
            Events.Raise(sink => sink.MoveComplete(EventReasonEnum.adRsnMoveNext, null, ref status, this));
        }

        public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
        {
            if (riid != typeof(RecordsetEvents).GUID)
                throw new COMException("No such connection point.", unchecked((int)0x80040200));
            ppCP = Events;
        }

        public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }
    }

    /// <summary>Keeps the advised sinks by cookie.</summary>
    [ComVisible(true)]
    public class StubConnectionPoint : UCOMIConnectionPoint
    {
        readonly UCOMIConnectionPointContainer m_container;
        readonly SortedDictionary<int, RecordsetEvents> m_sinks = new SortedDictionary<int, RecordsetEvents>();
        int m_lastCookie;

        public StubConnectionPoint(UCOMIConnectionPointContainer container) { m_container = container; }

        public int Count { get { return m_sinks.Count; } }

        public void Raise(Action<RecordsetEvents> call)
        {
            foreach (RecordsetEvents sink in new List<RecordsetEvents>(m_sinks.Values))
                call(sink);
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++m_lastCookie;
            m_sinks.Add(pdwCookie, (RecordsetEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!m_sinks.Remove(dwCookie))
                throw new COMException("No such connection.", unchecked((int)0x80040200));
        }

        public void GetConnectionInterface(out Guid pIID) { pIID = typeof(RecordsetEvents).GUID; }
        public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC) { ppCPC = m_container; }
        public void EnumConnections(out UCOMIEnumConnections ppEnum) { throw new NotImplementedException(); }
    }
}
