using System;
using System.Globalization;
using System.IO;
using System.Linq;

/// <summary>
/// The library's example: the average river flow over a period given on the command line, from
/// the monthly series in flow.csv (OLE date, value). The period may reach past the recorded data.
/// </summary>
internal static unsafe class Program
{
    private static int Main(string[] args)
    {
        if (args.Length != 2)
        {
            Console.Error.WriteLine("usage: mono Example.exe FROM TO   (dates such as 2021-11-01)");
            return 2;
        }
        string[][] rows = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "flow.csv"))
            .Skip(1).Where(line => line.Length > 0).Select(line => line.Split(',')).ToArray();
        double[] times = rows.Select(row => double.Parse(row[0], CultureInfo.InvariantCulture)).ToArray();
        float[] values = rows.Select(row => float.Parse(row[1], CultureInfo.InvariantCulture)).ToArray();
        DateTime from = DateTime.Parse(args[0], CultureInfo.InvariantCulture);
        DateTime to = DateTime.Parse(args[1], CultureInfo.InvariantCulture);
        fixed (double* timesPointer = times)
        fixed (float* valuesPointer = values)
        {
            var series = new CTSPItemHandle { count = times.Length, times = timesPointer, values = valuesPointer };
            float average = Module1.GetRobustAverageValue(&series, from.ToOADate(), to.ToOADate());
            Console.WriteLine("Average flow from {0:yyyy-MM-dd} to {1:yyyy-MM-dd}: {2:0.00}", from, to, average);
        }
        return 0;
    }
}
