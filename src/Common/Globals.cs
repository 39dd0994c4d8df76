using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace Common
{
    public static class Globals
    {
        /// <summary>The value's [Description] text, else its name.</summary>
        public static string GetDescription(Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            DescriptionAttribute attribute = field?.GetCustomAttribute<DescriptionAttribute>();
            return attribute?.Description ?? value.ToString();
        }

        /// <summary>The image the bytes hold, or null when there are none.</summary>
        public static Image ByteArrayToImage(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
                return null;
            // The image reads from its stream for as long as it lives, so the stream stays open.
            return Image.FromStream(new MemoryStream(bytes));
        }

        /// <summary>How far the time is from now in words: "in 25 mins", "10 mins ago", "now".</summary>
        public static string TimeFromNow(this DateTime time)
        {
            TimeSpan span = time - DateTime.Now;
            double minutes = Math.Round(Math.Abs(span.TotalMinutes));
            if (minutes < 1)
                return "now";
            string amount = minutes < 60 ? Count(minutes, "min")
                : minutes < 24 * 60 ? Count(Math.Round(minutes / 60), "hour")
                : Count(Math.Round(minutes / (24 * 60)), "day");
            return span > TimeSpan.Zero ? "in " + amount : amount + " ago";
        }

        static string Count(double number, string unit)
        {
            return number + " " + unit + (number == 1 ? "" : "s");
        }
    }
}
