/*
 * Holds a version, orders versions newest first, formats them as text, and builds them from a
 * string or a package version.
 */
using System;

namespace s_center2
{
	public class Version : IComparable<Version>
	{
		public Version(int major, int minor, int patch, int preview)
		{
			this.Major = major;
			this.Minor = minor;
			this.Patch = patch;
			this.Preview = preview;
		}

		public int Major { get; }
		public int Minor { get; }
		public int Patch { get; }
		public int Preview { get; }

		/// <summary>
		/// Subtracts this part from the argument's, so a higher argument gives a positive result
		/// and newer versions sort first; e.g. 1.2.x against 1.3.x gives 1. A Preview of 0 marks a
		/// release, which ranks above any preview.
		/// </summary>
		public int CompareTo(Version version)
		{
			if (this.Major != version.Major) return version.Major - this.Major;
			if (this.Minor != version.Minor) return version.Minor - this.Minor;
			if (this.Patch != version.Patch) return version.Patch - this.Patch;
			if (this.Preview == version.Preview) return 0;
			if (this.Preview == 0) return -1;
			if (version.Preview == 0) return 1;
			return version.Preview - this.Preview;
		}

		public override string ToString()
		{
			if (Preview != 0) return $"{Major}.{Minor}.{Patch}-Preview-{Preview}";
			return $"{Major}.{Minor}.{Patch}";
		}
		
		public static Version From(string version)
		{
			// Missing parts or non-numeric text yield null instead of throwing.
			try
			{
				var p = version.Split('-', StringSplitOptions.RemoveEmptyEntries);
				var v = p[0].Split('.', StringSplitOptions.RemoveEmptyEntries);
				return new Version(
					int.Parse(v[0]),
					int.Parse(v[1]),
					int.Parse(v[2]),
					p.Length > 1 ? int.Parse(p[1]) : 0
				);
			}
			catch { }
			return null;
		}

		public static Version From(Windows.ApplicationModel.PackageVersion version)
		{
			// Build becomes Patch and Revision becomes Preview.
			return new Version(version.Major, version.Minor, version.Build, version.Revision);
		}
	}

}
