// Signs in to a Synapse 5 server (SYNLOGIN when set, else Windows sign-in), prints the user's details,
// finds the study with the given accession number, lists its series, prints its report and saves its
// first object to a DICOM file.
using System;
using System.IO;
using Synapse5Lib;

namespace Synapse5Example
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.WriteLine("usage: Synapse5Example.exe <server url> <accession number>");
                return 2;
            }
            Synapse5 synapse = new Synapse5();
            bool signedIn = Environment.GetEnvironmentVariable("SYNLOGIN") != null
                ? synapse.SetAccessTokenEnvironment(args[0])
                : synapse.SetAccessToken(args[0]);
            if (!signedIn)
            {
                Console.WriteLine("sign-in failed");
                return 1;
            }
            synapse.TestUserInfo();

            dynamic record = synapse.GetAccession(args[1]);
            dynamic study = synapse.GetStudyDetails((string)record.iuid);
            synapse.ListStudySeries(study);
            Console.WriteLine("Report: {0}", synapse.GetReport((string)record.iuid));

            dynamic series = study.series[0];
            string file = Path.GetFullPath((string)series.objects[0] + ".dcm");
            synapse.GetDicom((string)study.iuid, (string)series.iuid, (string)series.objects[0], file);
            Console.WriteLine("Saved {0} ({1} bytes)", file, new FileInfo(file).Length);
            return 0;
        }
    }
}
