/*
 * Turns a requested power into a light value through a P-E curve and writes that value to an
 * electrical output device. Illumination.SetPower runs both powers through its LedPeCurve, passes
 * the two results to ElecOutputDevice, and then raises PowerChanged. PeCurve keeps its points
 * sorted by power after every add, and both MaxPower and GetLight depend on that order. LedPeCurve
 * and ElecOutputDevice have no defaults, so both must be assigned before SetPower is called.
 */
using System;
using System.Collections.Generic;
using Hardware;

namespace Light
{
    public enum IlluminationTypes
    {
        Coaxial,
        Ring
    }

    public enum IlluminationColors
    {
        White,
        Red,
        Blue
    }

    public delegate void LightStatusEvent(LightInfo lightInfo, bool isTurnOn);

    class PePoint
    {
        public PePoint(double power, double light)
        {
            Power = power;
            Light = light;
        }

        public double Power { get; private set; }

        public double Light { get; private set; }
    }

    /// <summary>
    /// Power-to-light (P-E) curve of one light.
    /// </summary>
    class PeCurve
    {
        private List<PePoint> _points = new List<PePoint>();

        public PeCurve(string name, string[] paramNames)
        {
            Name = name;
            ParamNames = paramNames;
        }

        public string Name { get; private set; }

        public string[] ParamNames { get; private set; }

        public void AddPePoint(PePoint point)
        {
            _points.Add(point);
            // Sorting again after each add keeps the last point at the highest power and lets
            // GetLight stop at the first point whose power is at or above the request.
            _points.Sort((a, b) => a.Power.CompareTo(b.Power));
        }

        public double MaxPower
        {
            get { return _points.Count == 0 ? 0 : _points[_points.Count - 1].Power; }
        }

        /// <summary>
        /// The light for a power: linear between the points around it, held at the end points beyond them.
        /// </summary>
        public double GetLight(double power)
        {
            // A power of zero or less gives zero light, even when the first point has nonzero
            // light.
            if (power <= 0 || _points.Count == 0)
            {
                return 0;
            }
            if (power <= _points[0].Power)
            {
                return _points[0].Light;
            }
            for (int i = 1; i < _points.Count; i++)
            {
                if (power <= _points[i].Power)
                {
                    PePoint low = _points[i - 1];
                    PePoint high = _points[i];
                    // For example, with points (10, 100) and (20, 300), a power of 15 gives 100 +
                    // 200 × 5 / 10 = 200.
                    return low.Light + (high.Light - low.Light) * (power - low.Power) / (high.Power - low.Power);
                }
            }
            return _points[_points.Count - 1].Light;
        }
    }

    class Illumination
    {
        public PeCurve LedPeCurve { get; set; }

        public IElecOutputDevice ElecOutputDevice { get; set; }

        public event Action<Illumination, double> PowerChanged;

        public void SetPower(double power, double power2)
        {
            ElecOutputDevice.SetOutput(LedPeCurve.GetLight(power), LedPeCurve.GetLight(power2));
            if (PowerChanged != null)
            {
                // Listeners receive the larger of the two requested powers, not the light values
                // sent to the device.
                PowerChanged(this, Math.Max(power, power2));
            }
        }
    }
}
