/*
 * Wraps a System.Version and keeps a three-part copy in Short; the parameterless constructor
 * starts at 0.0.0, and both Short and ToStringShort need a build component.
 */
using System;
using eu.miroTra.XML;

namespace eu.miroTra
{
	public class BiznesVersion
	{
		public Version Full { get; private set; }
		public Version Short { get; private set; }

		public BiznesVersion() : this(new Version(0, 0, 0)) { }

		public BiznesVersion(Version version)
		{
			Full = version;
			Short = new Version(version.Major, version.Minor, version.Build);
		}

        public string ToStringShort()
        {
            return Full.ToString(3);
        }

		public override string ToString()
		{
			return Full.ToString();
		}
	}
}
