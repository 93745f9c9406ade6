/*
 * Represents a four-part firmware version written as M.m.p-build, which is parsed from that text,
 * printed back in it and ordered field by field.
 */
using System;

namespace FlashTool
{
    public class FirmwareVersion : IComparable<FirmwareVersion>
    {
        public int Major { get; }
        public int Minor { get; }
        public int Patch { get; }
        public int Build { get; }

        public FirmwareVersion(int major, int minor, int patch, int build)
        {
            Major = major;
            Minor = minor;
            Patch = patch;
            Build = build;
        }

        /// <summary>
        /// Compares Major, then Minor, then Patch, then Build, and the first field that differs
        /// decides. So 2.0.0-001 sorts after 1.9.9-999.
        /// </summary>
        public int CompareTo(FirmwareVersion other)
        {
            int majorComparison = Major.CompareTo(other.Major);
            if (majorComparison != 0) return majorComparison;
            int minorComparison = Minor.CompareTo(other.Minor);
            if (minorComparison != 0) return minorComparison;
            int patchComparison = Patch.CompareTo(other.Patch);
            if (patchComparison != 0) return patchComparison;
            return Build.CompareTo(other.Build);
        }

        public override string ToString()
        {
            // Build is zero-padded to three digits: (2,1,0,17) prints as "2.1.0-017", which Parse
            // reads back to the same values.
            return $"{Major}.{Minor}.{Patch}-{Build:D3}";
        }

        public static FirmwareVersion Parse(string version)
        {
            try
            {
                string[] parts = version.Split(new[] {'-'}, StringSplitOptions.RemoveEmptyEntries);
                string[] semanticVersionNumbers = parts[0].Split(new[] {'.'}, StringSplitOptions.RemoveEmptyEntries);
                int major = int.Parse(semanticVersionNumbers[0]);
                int minor = int.Parse(semanticVersionNumbers[1]);
                int patch = int.Parse(semanticVersionNumbers[2]);
                int build = int.Parse(parts[1]);
                return new FirmwareVersion(major, minor, patch, build);
            }
            catch (Exception e)
            {
                throw new FirmwareVersionParseException(e);
            }
        }
    }

    public class FirmwareVersionParseException : Exception
    {
        public FirmwareVersionParseException(Exception reason) : base(
            "String is not in FirmwareVersion format of M.m.p-00b", reason)
        {
        }
    }
}
