using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI
{
	/// <summary>
	/// A curve mask: the curves of a file to load, each with the name it is loaded under. A mask
	/// file holds a line "NAME=IPNAME" per curve ("NAME" alone keeps the name); the masks the
	/// wizard lists are the *.mask files in the program's folder (DirProg).
	/// </summary>
	public class MaskSelector
	{
		public const string MaskExtension = ".mask";

		readonly Dictionary<string, string> entries = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		readonly List<string> names = new List<string>();

		/// <summary>The folder of the masks found by name.</summary>
		public string DirProg { get; set; } = "";

		public int Count
		{
			get { return names.Count; }
		}

		public void Clear()
		{
			entries.Clear();
			names.Clear();
		}

		public void AddEntry(string name, string ipName)
		{
			if (!entries.ContainsKey(name))
				names.Add(name);
			entries[name] = string.IsNullOrEmpty(ipName) ? name : ipName;
		}

		public bool Contains(string name)
		{
			return entries.ContainsKey(name);
		}

		/// <summary>The name the mask gives the curve; its own name when the mask does not rename it.</summary>
		public string GetIPName(string name)
		{
			string ipName;
			return entries.TryGetValue(name, out ipName) ? ipName : name;
		}

		/// <summary>The mask of that file, or of that name in DirProg; false, leaving the mask empty, when there is none.</summary>
		public bool LoadMaskFile(string mask, bool showErrors)
		{
			Clear();
			if (string.IsNullOrEmpty(mask) || !ImportUtils.IsCurrentMaskValid(mask))
				return false;

			string path = File.Exists(mask) ? mask : Path.Combine(DirProg ?? "", mask + MaskExtension);
			if (!File.Exists(path))
			{
				if (showErrors)
					MessageBox.Show("The mask file " + path + " could not be found.", "Mask");
				return false;
			}

			foreach (string line in File.ReadAllLines(path))
			{
				string[] parts = line.Split('=');
				if (parts[0].Trim().Length > 0)
					AddEntry(parts[0].Trim(), parts.Length > 1 ? parts[1].Trim() : "");
			}
			return true;
		}

		/// <summary>Writes the mask to the file, and a copy into dirProg so that the mask lists show it.</summary>
		public bool WriteMaskFile(string fileName, string dirProg)
		{
			var lines = new List<string>();
			foreach (string name in names)
				lines.Add(name + "=" + entries[name]);
			try
			{
				File.WriteAllLines(fileName, lines);
				if (!string.IsNullOrEmpty(dirProg))
				{
					string copy = Path.Combine(dirProg, Path.GetFileNameWithoutExtension(fileName) + MaskExtension);
					if (!string.Equals(Path.GetFullPath(copy), Path.GetFullPath(fileName), StringComparison.OrdinalIgnoreCase))
						File.WriteAllLines(copy, lines);
				}
				return true;
			}
			catch (IOException e)
			{
				MessageBox.Show(e.Message, "Mask");
				return false;
			}
		}
	}
}
