/*
 * Small time helpers: a minutes-to-hours text built from localized units, the first date of a
 * repeating meeting, and a random integer drawn from one shared, locked generator.
 */
using System;

namespace SuperVComponents
{
    /// <summary>
    /// 时间处理
    /// </summary>
    public class TimeHandling
    {
        /// <summary>分钟数转为“x小时y分钟”的文本（资源 Hours、Minutes）</summary>
        public string MinToHour(int minutes, string language)
        {
            return minutes / 60 + ResourceManager.GetString("Hours", language) + minutes % 60 + ResourceManager.GetString("Minutes", language);
        }

        /// <summary>
        /// 周期会议的第一次时间：startTime 所在周（周日起）的第 day 天（1 周一…7 下周日），已过则再加 period 天
        /// </summary>
        public DateTime GetNextStartTime(DateTime startTime, int day, int period)
        {
            // Example: for a Wednesday start (DayOfWeek 3), day 1 gives the Monday two days
            // earlier, which has passed, so a period of 7 moves it to the next Monday; day 5 gives
            // that Friday.
            DateTime next = startTime.AddDays(day - (int)startTime.DayOfWeek);
            return next < startTime ? next.AddDays(period) : next;
        }
    }

    public class CreateRandom
    {
        private static readonly Random random = new Random();

        /// <summary>min 到 max（含）之间的随机整数</summary>
        public int getRandom(int min, int max)
        {
            lock (random) return random.Next(min, max + 1);
        }
    }
}
