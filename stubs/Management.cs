// Stand-in for WMI (System.Management), which Mono does not implement: only the members the
// program calls. Win32_LogicalDisk answers one disk, C:, whose VolumeSerialNumber is taken from
// this machine's id (/etc/machine-id); any other class answers nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
	public class ManagementBaseObject
	{
		private readonly Dictionary<string, object> _proprieta =
			new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

		internal ManagementBaseObject(Dictionary<string, object> proprieta)
		{
			foreach (KeyValuePair<string, object> kv in proprieta)
				_proprieta[kv.Key] = kv.Value;
		}

		/// <summary>
		/// A property of the object; a name it does not have is an error, as in WMI.
		/// </summary>
		public object this[string propertyName]
		{
			get
			{
				object v;
				if (!_proprieta.TryGetValue(propertyName, out v))
					throw new ArgumentException("Not found: " + propertyName);
				return v;
			}
		}
	}

	public class ManagementObject : ManagementBaseObject
	{
		internal ManagementObject(Dictionary<string, object> proprieta) : base(proprieta)
		{
		}
	}

	public class ManagementObjectCollection : IEnumerable, IDisposable
	{
		private readonly List<ManagementObject> _oggetti;

		internal ManagementObjectCollection(List<ManagementObject> oggetti)
		{
			_oggetti = oggetti;
		}

		public int Count { get { return _oggetti.Count; } }

		public IEnumerator GetEnumerator()
		{
			return _oggetti.GetEnumerator();
		}

		public void Dispose()
		{
		}
	}

	public class ManagementObjectSearcher : IDisposable
	{
		private readonly string _query;

		/// <summary>
		/// A WQL query, e.g. "Select DeviceID, VolumeSerialNumber from Win32_LogicalDisk".
		/// </summary>
		public ManagementObjectSearcher(string queryString)
		{
			_query = queryString ?? string.Empty;
		}

		public ManagementObjectCollection Get()
		{
			List<ManagementObject> ret = new List<ManagementObject>();
			Match m = Regex.Match(_query, @"\bfrom\s+(\w+)", RegexOptions.IgnoreCase);
			if (m.Success && string.Compare(m.Groups[1].Value, "Win32_LogicalDisk", true, CultureInfo.InvariantCulture) == 0)
			{
				Dictionary<string, object> disco = new Dictionary<string, object>();
				disco["DeviceID"] = "C:";
				disco["VolumeSerialNumber"] = GetSerialeMacchina();
				ret.Add(new ManagementObject(disco));
			}
			return new ManagementObjectCollection(ret);
		}

		public void Dispose()
		{
		}

		/// <summary>
		/// Eight hex digits, at most 7FFFFFFF, from the first digits of the machine id; from the
		/// host name when there is no machine id.
		/// </summary>
		private static string GetSerialeMacchina()
		{
			string id = string.Empty;
			foreach (string file in new string[] { "/etc/machine-id", "/var/lib/dbus/machine-id" })
			{
				try
				{
					if (File.Exists(file))
						id = File.ReadAllText(file).Trim();
				}
				catch (IOException)
				{
				}
				catch (UnauthorizedAccessException)
				{
				}
				if (Regex.IsMatch(id, "^[0-9a-fA-F]{8}"))
					break;
			}

			uint valore;
			if (Regex.IsMatch(id, "^[0-9a-fA-F]{8}"))
				valore = uint.Parse(id.Substring(0, 8), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
			else
			{
				valore = 2166136261; // FNV-1a of the host name
				foreach (char c in Environment.MachineName)
					valore = (valore ^ c) * 16777619;
			}
			return (valore & 0x7FFFFFFF).ToString("X8", CultureInfo.InvariantCulture);
		}
	}
}
