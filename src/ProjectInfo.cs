/*
 * Turns a percentage h of a base fs into a whole-number size, clamped between qW and qH times a
 * factor. Each public overload supplies a default base and factor from ProcessResolver. The
 * five-argument form takes the smaller of the two results.
 */
using System;

namespace jaldezo
{
    public sealed class ProjectInfo
    {
        public ProjectInfo() { }

        public static readonly int reasonLength = 26;

        public static int UnregisterIcon(float qW, float qH, int h, int fs)
        {
            return HideResource(qW, qH, h, fs, ProcessResolver.HideResource, ProcessResolver.UnregisterIcon);
        }

        public static int PrintPartition(float qW, float qH, int h, int fs)
        {
            return HideResource(qW, qH, h, fs, ProcessResolver.OrderOptions, ProcessResolver.PrintPartition);
        }

        public static int UnregisterIcon(float qW, float qH, int h, int fsY, int fsX)
        {
            return Math.Min(HideResource(qW, qH, h, fsY, ProcessResolver.HideResource, ProcessResolver.UnregisterIcon),
                            HideResource(qW, qH, h, fsX, ProcessResolver.OrderOptions, ProcessResolver.PrintPartition));
        }

        private static int HideResource(float qW, float qH, int h, int fs, int p0m, int p11m)
        {
            // fs below 1 falls back to p0m, and h is clamped to 0..100. E.g. fs 200, h 150, qW
            // 0.1, qH 0.5 and p11m 1000 give pw 200, raised to at least 100 and capped at 500, so
            // the result is 200; the cap applies last, so it wins over the floor.
            fs = fs < 1 ? p0m : fs;
            h = Math.Min(100, h);
            h = Math.Max(0, h);
            int pw = fs * h / 100;
            pw = Math.Max((int)(qW * p11m), pw);
            pw = Math.Min((int)(qH * p11m), pw);

            return pw;
        }
    }
}
