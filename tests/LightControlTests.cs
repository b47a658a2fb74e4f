/*
 * Tests the light-control grid of the shared test window and the power-to-light curve. Each test
 * types into grid cells or clicks its buttons on the UI thread, then reads the outputs kept by
 * each light's SimLightController. The window, StageLights.Instance and the devices' outputs carry
 * over from test to test, so every test sets the values it checks.
 */
using System.Windows.Forms;
using Hardware;
using Xunit;

namespace Light.Tests
{
    public class LightControlTests
    {
        private static SimLightController Device(IlluminationTypes type, IlluminationColors color, int index)
        {
            // The cast throws InvalidCastException for any light whose output device is not a
            // SimLightController.
            return (SimLightController)StageLights.Instance[type, color, index].ElecOutputDevice;
        }

        [Fact]
        public void ListsEachLightOfLightParams()
        {
            LightWindow.Run(() =>
            {
                DataGridView grid = LightWindow.Find<DataGridView>("grdLightControl");
                // The grid has one row per configured light, four here, named Type_Color_Index_ as
                // the asserts expect.
                Assert.Equal(4, grid.Rows.Count);
                Assert.Equal("Coaxial_White_0_", grid.Rows[0].Cells["colIllumination_CN"].Value);
                Assert.Equal("Ring_Red_0_", grid.Rows[3].Cells["colIllumination_CN"].Value);
            });
        }

        [Fact]
        public void SetLinkDrivesTheLightThroughItsCurve()
        {
            LightWindow.Run(() =>
            {
                DataGridView grid = LightWindow.Find<DataGridView>("grdLightControl");
                // Type commits each value by moving the current cell on, so the last move to
                // colSet ends the colPower2 edit before the click.
                LightWindow.Type(grid, 1, "colPower", "50", "colPower2");
                LightWindow.Type(grid, 1, "colPower2", "25", "colSet");
                LightWindow.Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(grid.Columns["colSet"].Index, 1));
            });
            // The device gets the curve's light for each power, not the typed power: for this
            // light 50 gives 12 and 25 gives 6.
            Assert.Equal(12, Device(IlluminationTypes.Coaxial, IlluminationColors.White, 1).Output1);
            Assert.Equal(6, Device(IlluminationTypes.Coaxial, IlluminationColors.White, 1).Output2);
        }

        [Fact]
        public void TypedValuesAreHeldInRange()
        {
            LightWindow.Run(() =>
            {
                DataGridView grid = LightWindow.Find<DataGridView>("grdLightControl");
                LightWindow.Type(grid, 2, "colPower", "500", "colPower2");
                LightWindow.Type(grid, 2, "colPower2", "-5", "colInspectIndex");
                LightWindow.Type(grid, 2, "colInspectIndex", "-3", "colSet");
                // The asserts compare boxed values, so the power cells must hold doubles and the
                // index cell an int: 500 is held at 255.0, -5 at 0.0 and -3 at 0.
                Assert.Equal(255.0, grid.Rows[2].Cells["colPower"].Value);
                Assert.Equal(0.0, grid.Rows[2].Cells["colPower2"].Value);
                Assert.Equal(0, grid.Rows[2].Cells["colInspectIndex"].Value);
            });
        }

        [Fact]
        public void OffAllSwitchesEveryLightOff()
        {
            // These lights are switched on through Light.Instance and not through the grid, so the
            // check also covers lights the grid never set.
            Light.Instance.SetIntensity(IlluminationTypes.Ring, IlluminationColors.Red, 100, 200, 0);
            Light.Instance.SetIntensity(IlluminationTypes.Coaxial, IlluminationColors.White, 100, 0, 0);
            LightWindow.Run(() => LightWindow.Find<Button>("btnoffall").PerformClick());
            foreach (LightInfo info in StageLights.Instance.AllLightInfo)
            {
                Assert.Equal(0, Device(info.LightType, info.LightColor, info.LightIndex).Output1);
                Assert.Equal(0, Device(info.LightType, info.LightColor, info.LightIndex).Output2);
            }
        }

        [Theory]
        [InlineData(-5, 0)]
        [InlineData(0, 0)]
        [InlineData(5, 1)]
        [InlineData(132.5, 6.5)]
        [InlineData(300, 12)]
        public void CurveGivesTheLightForAPower(double power, double light)
        {
            // The points are added out of order, 255 first, so the asserts also show that the
            // curve does not depend on the order of insertion.
            PeCurve curve = new PeCurve("RingRed0", new[] { "Power", "Light" });
            curve.AddPePoint(new PePoint(255, 12));
            curve.AddPePoint(new PePoint(10, 1));
            // The values are traced between (10,1) and (255,12): 132.5 gives 1 + 122.5 × 11/245 =
            // 6.5. Below 10 a positive power gives 1, a power of zero or less gives 0, and above
            // 255 the light stays at 12. The match is to 6 decimal places.
            Assert.Equal(light, curve.GetLight(power), 6);
            Assert.Equal(255, curve.MaxPower);
        }
    }
}
