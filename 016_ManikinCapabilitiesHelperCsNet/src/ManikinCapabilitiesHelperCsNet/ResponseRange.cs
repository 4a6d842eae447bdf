/*
 * Plain holder for a numeric response's bounds, default value and number of decimals; the
 * constructor stores them as given without checking their order.
 */
namespace ManikinCapabilitiesHelperCsNet
{
    public class ResponseRange
    {
        public double Min { get; set; }
        public double Max { get; set; }
        public double Default { get; set; }
        public int Decimals { get; set; }

        public ResponseRange() { }

        public ResponseRange(double min, double max, double def, int decimals)
        {
            Min = min;
            Max = max;
            Default = def;
            Decimals = decimals;
        }
    }
}
