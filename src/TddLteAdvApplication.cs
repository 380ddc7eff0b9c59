/*
 * Defines the LTE-Advanced TDD application as eleven named measurements, added in a fixed order
 * with the first, CHP, made current, and looks up the two modulation measurements by name.
 */
using Agilent.SA.Application;
using Agilent.SA.Measurements;

namespace Agilent.SA.TddLteAdv
{
    public class TddLteAdvApplication : ApplicationBase
    {
        public TddLteAdvApplication() : base("LTE-Advanced TDD")
        {
            // The lookups in the two properties below depend on these exact names.
            foreach (string name in new string[] { "CHP", "OBW", "ACP", "PST", "SPUR", "SEM", "MON", "WAV", "PVT", "Modulation Analysis", "CEVM" })
            {
                this.Measurements.Add(new Measurement(name));
            }
            this.CurrentMeasurement = this.Measurements[0];
        }

        public IMeasurement EvmMeasurement
        {
            get { return this.GetMeasurement("Modulation Analysis"); }
        }

        public IMeasurement CevmMeasurement
        {
            get { return this.GetMeasurement("CEVM"); }
        }
    }
}
