using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using ADODB;
using AdoStandIn;
using Xunit;

namespace BackEnd.Tests
{
    public class AdodbTests
    {
        /// <summary>
        /// Reads a private instance field by reflection so a test can check which collection an
        /// item holds. A wrong field name makes GetField return null, and the GetValue call then
        /// throws.
        /// </summary>
        static object LinkOf(object wrapper, string field)
        {
            return wrapper.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wrapper);
        }

        /// <summary>
        /// Marshals in the opposite direction to ComInterop.Return: the same marshaler turns the
        /// wrapper into a native pointer, and that pointer is turned back into an object so
        /// Assert.Same can compare it with the stub. The finally block hands the pointer to the
        /// marshaler's cleanup even if the conversion throws.
        /// </summary>
        static object NativeOf(Type declaringType, string member, object wrapper)
        {
            ICustomMarshaler marshaler = ComInterop.MarshalerFor(declaringType, member);
            IntPtr pNative = marshaler.MarshalManagedToNative(wrapper);
            try { return Marshal.GetObjectForIUnknown(pNative); }
            finally { marshaler.CleanUpNativeData(pNative); }
        }

        [Fact]
        public void PropertiesReachTheCallerAsInternalProperties()
        {
            StubProperties native = new StubProperties(
                new StubProperty("Data Source", DataTypeEnum.adVarWChar, 512, "a.db"),
                new StubProperty("Timeout", DataTypeEnum.adInteger, 1536, 15));
            Properties properties = ComInterop.Return<Properties>(typeof(_ADO), "Properties", native);

            Assert.IsType<InternalProperties>(properties);
            Assert.Equal(2, properties.Count);
            // The lower-case key still finds the item named "Timeout", so the wrapper's lookup by
            // name ignores case.
            Property timeout = properties["timeout"];
            // The four values are boxed and compared one by one with Equals, so the enum and the
            // ints must match in both type and value.
            Assert.Equal(new object[] { "Timeout", DataTypeEnum.adInteger, 1536, 15 }, new[] { timeout.Name, timeout.Type, timeout.Attributes, timeout.Value });
            Assert.Same(properties, LinkOf(timeout, "m_props"));
            Assert.Equal("a.db", properties[0].Value);
            List<Property> items = properties.Cast<Property>().ToList();
            Assert.Equal(new[] { "Data Source", "Timeout" }, items.Select(p => p.Name));
            Assert.All(items, p => Assert.Same(properties, LinkOf(Assert.IsType<InternalProperty>(p), "m_props")));

            // Both writes go through the wrapper item and must show up on native item 1: Value 30
            // and Attributes 512.
            timeout.Value = 30;
            timeout.Attributes = 512;
            Assert.Equal(new object[] { 30, 512 }, new object[] { native[1].Value, native[1].Attributes });
            properties.Refresh();
            Assert.Equal(1, native.Refreshes);
            // Marshaling back must give the stub itself, not a new object that wraps the wrapper.
            Assert.Same(native, NativeOf(typeof(_ADO), "Properties", properties));
        }

        [Fact]
        public void ErrorsReachTheCallerAsInternalErrors()
        {
            // The first error fills every field, while the second sets only Number and
            // Description, so the other fields of the second error keep their defaults.
            StubErrors native = new StubErrors(
                new StubError { Number = -2147217900, Source = "Provider", Description = "Syntax error", SQLState = "42000", NativeError = 102, HelpFile = "ado.chm", HelpContext = 7 },
                new StubError { Number = 3265, Description = "Not found" });
            Errors errors = ComInterop.Return<Errors>(typeof(Connection15), "Errors", native);

            Assert.IsType<InternalErrors>(errors);
            Assert.Equal(2, errors.Count);
            Error first = errors[0];
            Assert.Equal(new object[] { -2147217900, "Provider", "Syntax error", "42000", 102, "ado.chm", 7 },
                new object[] { first.Number, first.Source, first.Description, first.SQLState, first.NativeError, first.HelpFile, first.HelpContext });
            Assert.Same(errors, LinkOf(first, "m_Errors"));
            List<Error> items = errors.Cast<Error>().ToList();
            Assert.Equal(new[] { "Syntax error", "Not found" }, items.Select(e => e.Description));
            Assert.All(items, e => Assert.Same(errors, LinkOf(Assert.IsType<InternalError>(e), "m_Errors")));

            errors.Refresh();
            Assert.Equal(1, native.Refreshes);
            Assert.Same(native, NativeOf(typeof(Connection15), "Errors", errors));
            // Clear on the wrapper must empty the native collection, which the Count of 0 that
            // follows proves.
            errors.Clear();
            Assert.Equal(0, native.Count);
        }

        [Fact]
        public void ParametersAndCreateParameterReachTheCallerAsInternalParameters()
        {
            StubParameters native = new StubParameters(new StubParameter("@id", 7), new StubParameter("@note", "a"));
            Parameters parameters = ComInterop.Return<Parameters>(typeof(Command25), "Parameters", native);

            Assert.IsType<InternalParameters>(parameters);
            Assert.Equal(2, parameters.Count);
            List<Parameter> items = parameters.Cast<Parameter>().ToList();
            // Names are read through each parameter's own Properties collection, not from a Name
            // member.
            Assert.Equal(new object[] { "@id", "@note" }, items.Select(p => p.Properties["Name"].Value));
            Assert.All(items, p => Assert.Same(parameters, LinkOf(Assert.IsType<InternalParameter>(p), "m_parms")));
            Assert.Same(parameters, LinkOf(parameters["@note"], "m_parms"));
            Assert.Same(native, NativeOf(typeof(Command25), "Parameters", parameters));

            // AppendChunk must append to the native value: "long " followed by "text" gives "long
            // text".
            StubParameter created = new StubParameter("@text", "long ");
            Parameter parameter = ComInterop.Return<Parameter>(typeof(_Command), "CreateParameter", created);
            Assert.IsType<InternalParameter>(parameter);
            parameter.AppendChunk("text");
            Assert.Equal("long text", created.Value);
            Assert.Same(created, NativeOf(typeof(_Command), "CreateParameter", parameter));
        }

        /// <summary>
        /// Runs once for each of the four members, and each member's marshaler must reject both a
        /// zero pointer and a null object. ComInterop.Return maps a null native to IntPtr.Zero, so
        /// none of these members can hand a null to the caller.
        /// </summary>
        [Theory]
        [InlineData(typeof(_ADO), "Properties")]
        [InlineData(typeof(Connection15), "Errors")]
        [InlineData(typeof(Command25), "Parameters")]
        [InlineData(typeof(_Command), "CreateParameter")]
        public void MarshalersRejectNullPointersAndObjects(Type declaringType, string member)
        {
            ICustomMarshaler marshaler = ComInterop.MarshalerFor(declaringType, member);
            Assert.Throws<ArgumentNullException>(() => marshaler.MarshalNativeToManaged(IntPtr.Zero));
            Assert.Throws<ArgumentNullException>(() => marshaler.MarshalManagedToNative(null));
        }

        /// <summary>
        /// A delegate type of its own is needed because the status has to be passed by ref, which
        /// Action cannot express.
        /// </summary>
        delegate void Raiser(RecordsetEvents sink, ref EventStatusEnum status);

        /// <summary>
        /// The status starts as adStatusOK, so getting adStatusCancel back proves that the
        /// handler's write came back through the provider's ref parameter. The lambda captures the
        /// local status and passes it by ref on every raise.
        /// </summary>
        static EventStatusEnum Fire(StubRecordset recordset, Raiser raise)
        {
            EventStatusEnum status = EventStatusEnum.adStatusOK;
            recordset.Events.Raise(sink => raise(sink, ref status));
            return status;
        }

        [Fact]
        public void EachRecordsetEventReachesItsHandlerWithItsArgumentsAndStatus()
        {
            StubRecordset rs = new StubRecordset("a", "b");
            Error err = new StubError { Number = 9 };
            List<string> log = new List<string>();
            const EventStatusEnum cancel = EventStatusEnum.adStatusCancel;
            // Each handler below writes one log line and sets the status to cancel, so both the
            // arguments and the status write-back can be checked.
            RecordsetEvents_Event events = ComInterop.EventProvider<RecordsetEvents_Event>(rs);
            events.WillChangeField += (int c, object f, ref EventStatusEnum s, Recordset r) => { log.Add($"WillChangeField {c} {f} {r == rs}"); s = cancel; };
            events.FieldChangeComplete += (int c, object f, Error e, ref EventStatusEnum s, Recordset r) => { log.Add($"FieldChangeComplete {c} {f} {e.Number} {r == rs}"); s = cancel; };
            events.WillChangeRecord += (EventReasonEnum a, int c, ref EventStatusEnum s, Recordset r) => { log.Add($"WillChangeRecord {a} {c} {r == rs}"); s = cancel; };
            events.RecordChangeComplete += (EventReasonEnum a, int c, Error e, ref EventStatusEnum s, Recordset r) => { log.Add($"RecordChangeComplete {a} {c} {e.Number} {r == rs}"); s = cancel; };
            events.WillChangeRecordset += (EventReasonEnum a, ref EventStatusEnum s, Recordset r) => { log.Add($"WillChangeRecordset {a} {r == rs}"); s = cancel; };
            events.RecordsetChangeComplete += (EventReasonEnum a, Error e, ref EventStatusEnum s, Recordset r) => { log.Add($"RecordsetChangeComplete {a} {e.Number} {r == rs}"); s = cancel; };
            events.WillMove += (EventReasonEnum a, ref EventStatusEnum s, Recordset r) => { log.Add($"WillMove {a} {r == rs}"); s = cancel; };
            events.MoveComplete += (EventReasonEnum a, Error e, ref EventStatusEnum s, Recordset r) => { log.Add($"MoveComplete {a} {e.Number} {r == rs}"); s = cancel; };
            // moreData starts false and the handler sets it to true. The log showing False and the
            // later Assert.True together prove that the ref bool travels both ways.
            events.EndOfRecordset += (ref bool more, ref EventStatusEnum s, Recordset r) => { log.Add($"EndOfRecordset {more} {r == rs}"); more = true; s = cancel; };
            events.FetchProgress += (int p, int max, ref EventStatusEnum s, Recordset r) => { log.Add($"FetchProgress {p}/{max} {r == rs}"); s = cancel; };
            events.FetchComplete += (Error e, ref EventStatusEnum s, Recordset r) => { log.Add($"FetchComplete {e.Number} {r == rs}"); s = cancel; };
            // Eleven handlers give eleven entries, one per added handler. The other test's count
            // of 2 after removing one of three handlers shows the same.
            Assert.Equal(11, rs.Events.Count);

            bool moreData = false;
            // The array initializer runs each Fire in order, so the log must list the events in
            // this order.
            EventStatusEnum[] statuses =
            {
                Fire(rs, (RecordsetEvents x, ref EventStatusEnum s) => x.WillChangeField(2, "f", ref s, rs)),
                Fire(rs, (RecordsetEvents x, ref EventStatusEnum s) => x.FieldChangeComplete(2, "f", err, ref s, rs)),
                Fire(rs, (RecordsetEvents x, ref EventStatusEnum s) => x.WillChangeRecord(EventReasonEnum.adRsnUpdate, 1, ref s, rs)),
                Fire(rs, (RecordsetEvents x, ref EventStatusEnum s) => x.RecordChangeComplete(EventReasonEnum.adRsnAddNew, 3, err, ref s, rs)),
                Fire(rs, (RecordsetEvents x, ref EventStatusEnum s) => x.WillChangeRecordset(EventReasonEnum.adRsnRequery, ref s, rs)),
                Fire(rs, (RecordsetEvents x, ref EventStatusEnum s) => x.RecordsetChangeComplete(EventReasonEnum.adRsnClose, err, ref s, rs)),
                Fire(rs, (RecordsetEvents x, ref EventStatusEnum s) => x.WillMove(EventReasonEnum.adRsnMoveFirst, ref s, rs)),
                Fire(rs, (RecordsetEvents x, ref EventStatusEnum s) => x.MoveComplete(EventReasonEnum.adRsnMoveLast, err, ref s, rs)),
                Fire(rs, (RecordsetEvents x, ref EventStatusEnum s) => x.EndOfRecordset(ref moreData, ref s, rs)),
                Fire(rs, (RecordsetEvents x, ref EventStatusEnum s) => x.FetchProgress(40, 100, ref s, rs)),
                Fire(rs, (RecordsetEvents x, ref EventStatusEnum s) => x.FetchComplete(err, ref s, rs)),
            };

            // Each line ends in True because every handler receives the same recordset object that
            // was raised with.
            Assert.Equal(new[]
            {
                "WillChangeField 2 f True", "FieldChangeComplete 2 f 9 True", "WillChangeRecord adRsnUpdate 1 True",
                "RecordChangeComplete adRsnAddNew 3 9 True", "WillChangeRecordset adRsnRequery True", "RecordsetChangeComplete adRsnClose 9 True",
                "WillMove adRsnMoveFirst True", "MoveComplete adRsnMoveLast 9 True", "EndOfRecordset False True",
                "FetchProgress 40/100 True", "FetchComplete 9 True",
            }, log);
            Assert.All(statuses, s => Assert.Equal(cancel, s));
            Assert.True(moreData);
        }

        [Fact]
        public void RemovingOneHandlerUnadvisesOnlyItAndDisposeUnadvisesAll()
        {
            // Removing the last handler reaches Marshal.ReleaseComObject, which Mono refuses for a managed connection point.
            StubRecordset rs = new StubRecordset("a", "b", "c");
            List<string> log = new List<string>();
            RecordsetEvents_Event events = ComInterop.EventProvider<RecordsetEvents_Event>(rs);
            RecordsetEvents_MoveCompleteEventHandler first = (EventReasonEnum a, Error e, ref EventStatusEnum s, Recordset r) => log.Add("first");
            RecordsetEvents_MoveCompleteEventHandler second = (EventReasonEnum a, Error e, ref EventStatusEnum s, Recordset r) => log.Add("second");
            // Removing a handler that was never added, before any handler exists, must neither
            // throw nor leave an entry behind.
            events.MoveComplete -= first;
            events.MoveComplete += first;
            events.MoveComplete += second;
            events.WillMove += (EventReasonEnum a, ref EventStatusEnum s, Recordset r) => log.Add("will " + a);

            // Removing first leaves second and the WillMove handler. MoveNext then raises WillMove
            // with adRsnMoveNext and then MoveComplete, and "first" must not appear in the log.
            events.MoveComplete -= first;
            Assert.Equal(2, rs.Events.Count);
            rs.MoveNext();
            Assert.Equal(new[] { "will adRsnMoveNext", "second" }, log);

            ((IDisposable)events).Dispose();
            Assert.Equal(0, rs.Events.Count);
        }
    }
}
