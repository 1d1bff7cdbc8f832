using TcpTest.ADL;
using Xunit;

namespace _1W340.Tests
{
    /// <summary>Rules the polling job rests on.</summary>
    public class PollRulesTests
    {
        [Theory]
        // raw 1000 at 25 °C: -0.0000028·1000² + 0.0405·1000 - 4 = 33.7
        [InlineData(25.0, 0x03, 0xE8, 33.7)]
        // raw 1000 at 35 °C adds (35-25)·(0.01 + 0.00008·1000) = 0.9
        [InlineData(35.0, 0x03, 0xE8, 34.6)]
        // raw 0 gives -4, clamped to 0.1; raw 4000 gives 113.2, clamped to 100
        [InlineData(25.0, 0x00, 0x00, 0.1)]
        [InlineData(25.0, 0x0F, 0xA0, 100.0)]
        public void Sht10HumidityFormula(double temp, byte hi, byte lo, double expected)
        {
            Assert.Equal(expected, IpDAL.GetHUM(temp, hi, lo), 6);
        }
    }
}
