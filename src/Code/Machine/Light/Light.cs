/*
 * A lazily created singleton that sends intensity changes to the StageLights entry chosen by type,
 * color and index, and reads each light's maximum power from its curve. It also holds the list of
 * LightControlInfor rows. CloseAllLight sets both powers to zero for every light that StageLights
 * reports.
 */
using System.Collections.Generic;
using CommonLibrary;

namespace Light
{
    class Light
    {
        private static object _objLock = new object();
        private static Light _instance = null;
        public static Light Instance
        {
            get
            {
                // The second null check inside the lock stops two threads that both saw null from
                // each creating an instance.
                if (_instance == null)
                {
                    lock (_objLock)
                    {
                        if (_instance == null)
                        {
                            _instance = new Light();
                        }
                    }
                }
                return _instance;
            }
        }

        private List<LightControlInfor> _lightControlInforList = new List<LightControlInfor>();

        public List<LightControlInfor> LightControlInforList
        {
            get { return _lightControlInforList; }
        }

        public void SetIntensity(IlluminationTypes type, IlluminationColors color, double power, double power2, int index)
        {
            StageLights.Instance[type, color, index].SetPower(power, power2);
        }

        public void CloseAllLight()
        {
            foreach (LightInfo info in StageLights.Instance.AllLightInfo)
            {
                // Each light is looked up again by its type, color and index from its LightInfo,
                // and both of its powers are set to zero.
                StageLights.Instance[info.LightType, info.LightColor, info.LightIndex].SetPower(0, 0);
            }
        }

        public double GetLightMaxPower(IlluminationTypes type, IlluminationColors color, int index)
        {
            // This is the highest power on the light's curve, or zero if the curve has no points.
            return StageLights.Instance[type, color, index].LedPeCurve.MaxPower;
        }

        public void AlarmWarningEvent(AlarmWarningArgs e)
        {
            // Only the message text from the alarm arguments is written to the UI log.
            UILogFile.WriteLog(e.Message);
        }
    }

    /// <summary>
    /// One row of LightControl's grid.
    /// </summary>
    public class LightControlInfor
    {
        public string Illumination { get; set; }

        public string Illumination_CN { get; set; }

        public double Power { get; set; }

        public double Power2 { get; set; }

        public int InspectIndex { get; set; }

        public string Set
        {
            // Returns the same constant text for every row.
            get { return "Set"; }
        }
    }
}
