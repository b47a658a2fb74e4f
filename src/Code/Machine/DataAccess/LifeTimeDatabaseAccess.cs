using System;
using CommonLibrary;
using Common.Utility;

namespace Light
{
    internal enum UpdateLifeTimeOption : int
    {
        None = 0,
        UsedHours = 1,
        LimitHours = 2,
        AlarmPercent = 4,
        LastUsedTime = 8,
        All = UsedHours | LimitHours | AlarmPercent | LastUsedTime,
    }

    internal class LightLifeTime
    {
        public LightLifeTime()
        {
            this.LastUsedTime = new DateTime();
        }

        public LightInfo LightInfo { get; set; }

        public double LimitHours { get; set; }

        public double UsedHours { get; set; }

        public int AlarmPercent { get; set; }

        public DateTime LastUsedTime { get; set; }
    }
}
