// Stand-in for the series interface of the TeeChart Pro ActiveX type library (Interop.TeeChart, TeeChart.ISeries),
// which has no Linux/Mono build. Only the members 1W340 uses (Title, LabelsSource, Clear) plus the point members
// the curve windows need to fill a line (Add, Count, YValue, Delete). Implemented by AxTeeChart.AxTChart's series.
namespace TeeChart
{
    public interface ISeries
    {
        /// <summary>Text shown for the series in the chart legend.</summary>
        string Title { get; set; }

        /// <summary>Free text the program uses as the series' key ("ip-probeId" or "probeId"); not drawn.</summary>
        string LabelsSource { get; set; }

        /// <summary>Removes every point.</summary>
        void Clear();

        /// <summary>Appends a point and returns its index.</summary>
        int Add(double value, string label);

        int Count { get; }

        double YValue(int index);

        void Delete(int index);
    }
}
