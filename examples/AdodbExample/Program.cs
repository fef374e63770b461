// Brings stand-in ADO objects through the ADODB interop layer: properties, errors and parameters through
// their custom marshalers, and recordset events through RecordsetEvents_Event's provider.
using System;
using ADODB;
using AdoStandIn;

namespace AdodbExample
{
    static class Program
    {
        static void Main()
        {
            Properties properties = ComInterop.Return<Properties>(typeof(_ADO), "Properties", new StubProperties(
                new StubProperty("Data Source", DataTypeEnum.adVarWChar, (int)PropertyAttributesEnum.adPropRead, "reports.db"),
                new StubProperty("Connect Timeout", DataTypeEnum.adInteger, (int)(PropertyAttributesEnum.adPropRead | PropertyAttributesEnum.adPropWrite), 15)));
            Console.WriteLine("{0}: {1} properties", properties.GetType().Name, properties.Count);
            foreach (Property property in properties)
                Console.WriteLine("  {0} ({1}, attributes {2}) = {3}", property.Name, property.Type, property.Attributes, property.Value);
            properties["Connect Timeout"].Value = 30;
            Console.WriteLine("  Connect Timeout set to {0}", properties[1].Value);

            Errors errors = ComInterop.Return<Errors>(typeof(Connection15), "Errors", new StubErrors(
                new StubError { Number = -2147217900, Source = "Provider", Description = "Syntax error in FROM clause.", SQLState = "42000", NativeError = 102 }));
            Console.WriteLine("{0}: {1} errors", errors.GetType().Name, errors.Count);
            foreach (Error error in errors)
                Console.WriteLine("  {0} {1} [{2}/{3}]: {4}", error.Number, error.Source, error.SQLState, error.NativeError, error.Description);

            Parameters parameters = ComInterop.Return<Parameters>(typeof(Command25), "Parameters", new StubParameters(
                new StubParameter("@id", 7), new StubParameter("@note", "first")));
            Console.WriteLine("{0}: {1} parameters", parameters.GetType().Name, parameters.Count);
            foreach (Parameter parameter in parameters)
                Console.WriteLine("  {0} {1}", parameter.GetType().Name, parameter.Properties["Name"].Value);
            StubParameter created = new StubParameter("@text", "long ");
            Parameter chunked = ComInterop.Return<Parameter>(typeof(_Command), "CreateParameter", created);
            chunked.AppendChunk("text");
            Console.WriteLine("CreateParameter gave {0}; after AppendChunk the value is '{1}'", chunked.GetType().Name, created.Value);

            StubRecordset recordset = new StubRecordset("row 1", "row 2", "row 3");
            RecordsetEvents_Event events = ComInterop.EventProvider<RecordsetEvents_Event>(recordset);
            events.WillMove += (EventReasonEnum reason, ref EventStatusEnum status, Recordset rs) =>
                Console.WriteLine("  WillMove {0} from {1}", reason, recordset.Current);
            events.MoveComplete += (EventReasonEnum reason, Error error, ref EventStatusEnum status, Recordset rs) =>
                Console.WriteLine("  MoveComplete {0}, position {1}", reason, recordset.Position);
            Console.WriteLine("Recordset events ({0} sinks advised):", recordset.Events.Count);
            while (recordset.Position < 2)
                recordset.MoveNext();
            ((IDisposable)events).Dispose();
            Console.WriteLine("After Dispose: {0} sinks advised", recordset.Events.Count);
        }
    }
}
