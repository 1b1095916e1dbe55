/*
 * Checks the scale and range lookups that the CSV conversion uses to turn raw counts into values.
 */
using Xunit;

namespace DAQLog.Tests
{
    // The CSV conversion scales raw counts with these rules.
    public class RangeScaleTests
    {
        [Fact]
        public void ScaleIsHalfTheSpanOverCountsInTheChosenUnits()
        {
            // Range 1 gives 10/32768, and code 0 in both arguments gives exactly 1.
            Assert.Equal(10d / 32768d, Module1.GetScale(1, 1), 12);
            Assert.Equal(5000d / 32768d, Module1.GetScale(2, 2), 9);
            Assert.Equal(1d, Module1.GetScale(0, 0));
        }

        [Fact]
        public void RangesAreSymmetricAndAnUnknownCodeGivesZero()
        {
            Assert.Equal(30d, Module1.GetMaximumVolts(0));
            Assert.Equal(-1d, Module1.GetMinimumVolts(3));
            Assert.Equal(0d, Module1.GetScale(7, 1));
        }
    }
}
