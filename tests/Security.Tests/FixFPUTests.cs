/*
 * Switches glibc's rounding mode to upward, calls Exports.CheckLicenseString, and expects the
 * rounding mode from before the switch to be back afterwards. The result and message of the check
 * are ignored. The test loads libm.so.6, so it needs glibc.
 */
using System.Runtime.InteropServices;
using lantero;
using Xunit;

namespace Security.Tests
{
    public class FixFPUTests
    {
        [DllImport("libm.so.6")]
        private static extern int fesetround(int round);

        [DllImport("libm.so.6")]
        private static extern int fegetround();

        [Fact]
        public void ExportPutsTheRoundingModeBack()
        {
            // glibc's FE_UPWARD
            int upward = RuntimeInformation.ProcessArchitecture == Architecture.Arm64 ? 0x400000 : 0x800;
            int defaultRounding = fegetround();
            fesetround(upward);
            Assert.Equal(upward, fegetround());

            Exports.CheckLicenseString(LicenseDataTests.Licence, out string message);

            Assert.Equal(defaultRounding, fegetround());
        }
    }
}
