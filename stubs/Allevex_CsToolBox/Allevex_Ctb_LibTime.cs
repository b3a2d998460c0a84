// Stand-in for the maker's toolbox library (Allevex_CsToolBox): millisecond time stamps.
using System;
using System.Diagnostics;

namespace Allevex_CsToolBox
{
    public static class Allevex_Ctb_LibTime
    {
        /// <summary>
        /// Stamps count from the start of the process plus one day, so a real stamp is never
        /// near 0 and a stamp of 0 always reads as older than a day.
        /// </summary>
        private static readonly Stopwatch _Clock = Stopwatch.StartNew();

        public static Int32 GetStampMs()
        {
            return unchecked((Int32)(_Clock.ElapsedMilliseconds + 86400000L));
        }

        public static Int32 CalcAgeMs(Int32 stamp)
        {
            return unchecked(GetStampMs() - stamp);
        }
    }
}
