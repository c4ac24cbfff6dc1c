using System;

namespace Animation_Manager
{
    class Time
    {
        //zamienia liczbę sekund na tekst w postaci g:mm:ss
        public string CalculateTime(double seconds)
        {
            TimeSpan t = TimeSpan.FromSeconds(seconds);
            return (int)t.TotalHours + ":" + t.Minutes.ToString("00") + ":" + t.Seconds.ToString("00");
        }
    }
}
