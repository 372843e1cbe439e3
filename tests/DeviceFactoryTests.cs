/*
 * Checks DeviceFactory through the stub module, whose ToString lists the steps in order. For
 * M9347A and M9355A the steps are: clock source, Apply, clock alignment, the synchronization flag,
 * then the USEWYVERNFASTWRITE service value.
 */
using System;
using Keysight.LORROVIK.mmWave;
using Xunit;

namespace Tests
{
    public class DeviceFactoryTests
    {
        [Fact]
        public void M9347A_SetsTheHundredMegahertzClockThenSynchronizationAndFastWrite()
        {
            // The trace shows that the third argument becomes SynchronizationEnabled and the
            // fourth becomes USEWYVERNFASTWRITE. Here true and false give True and False.
            var driver = DeviceFactory.LoadLoModuleDriver(DeviceFactory.M9347A, "PXI0::2-0.0::INSTR", true, false);

            Assert.Equal("PXI0::2-0.0::INSTR: ClockSource=F_100MHz, Apply, DoSystemClockAlignment, SynchronizationEnabled=True, USEWYVERNFASTWRITE=False", driver.ToString());
        }

        [Fact]
        public void M9355A_SetsTheSixtyFourMegahertzClockThenSynchronizationAndFastWrite()
        {
            var driver = DeviceFactory.LoadLoModuleDriver(DeviceFactory.M9355A, "PXI0::3-0.0::INSTR", false, true);

            Assert.Equal("PXI0::3-0.0::INSTR: ClockSource=F_64MHz, Apply, DoSystemClockAlignment, SynchronizationEnabled=False, USEWYVERNFASTWRITE=True", driver.ToString());
        }

        [Theory]
        [InlineData(DeviceFactory.M9353A)]
        [InlineData(DeviceFactory.M9353B)]
        [InlineData(null)]
        public void OtherModels_Throw(string model)
        {
            // With a null model the concatenated message ends in "a .", because null joins as an
            // empty string.
            var error = Assert.Throws<ApplicationException>(() => DeviceFactory.LoadLoModuleDriver(model, "PXI0::4-0.0::INSTR", true, true));

            Assert.Equal("The DeviceFactory doesn't know how to manufacture a " + model + ".", error.Message);
        }
    }
}
