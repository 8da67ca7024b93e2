using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.CurveDefaults;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI
{
	/// <summary>
	/// Picks the mask that filters (and renames) a file's curves: "No Mask" shows all, "Selected"
	/// the curves marked for loading, "IP Defaults" the curves that have curve defaults, and each
	/// mask in DirProg its own curves.
	/// </summary>
	public class MaskCombo : ComboBox
	{
		public const string NoMask = "No Mask";
		public const string SelectedMask = "Selected";
		public const string IPDefaultsMask = "IP Defaults";

		string dirProg = "";
		readonly MaskSelector currentMask = new MaskSelector();

		[DefaultValue(true)]
		public bool SelectedVisible { get; set; } = true;

		[DefaultValue(true)]
		public bool IPDefaultsVisible { get; set; } = true;

		/// <summary>The folder of the masks; setting it lists them.</summary>
		[DefaultValue("")]
		public string DirProg
		{
			get { return dirProg; }
			set
			{
				dirProg = value ?? "";
				currentMask.DirProg = dirProg;
				ReLoad();
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MaskSelector CurrentMask
		{
			get { return currentMask; }
		}

		[Browsable(false)]
		public int CurrentMaskCount
		{
			get { return currentMask.Count; }
		}

		/// <summary>Lists the masks again, keeping the chosen one.</summary>
		public void ReLoad()
		{
			string current = Text;
			BeginUpdate();
			Items.Clear();
			Items.Add(NoMask);
			if (SelectedVisible)
				Items.Add(SelectedMask);
			if (IPDefaultsVisible)
				Items.Add(IPDefaultsMask);
			if (dirProg.Length > 0 && Directory.Exists(dirProg))
				foreach (string file in Directory.GetFiles(dirProg, "*" + MaskSelector.MaskExtension))
					Items.Add(Path.GetFileNameWithoutExtension(file));
			EndUpdate();
			if (Items.Contains(current))
				SelectedItem = current;
		}

		/// <summary>True when the chosen mask shows the curve of that name (load: it is marked for loading).</summary>
		public bool CanDisplay(string name, bool load)
		{
			switch (Text)
			{
				case SelectedMask:
					return load;
				case IPDefaultsMask:
					string type, units;
					var defaults = ServiceContainer.Instance.GetService<ICurveDefaultsService>();
					return defaults != null && defaults.GetCurveDefaultTypeAndUnits(name, true, out type, out units);
				default:
					return Text.Length == 0 || !ImportUtils.IsCurrentMaskValid(Text) || currentMask.Contains(name);
			}
		}

		/// <summary>The name the chosen mask gives the curve.</summary>
		public string GetIPName(string name)
		{
			return currentMask.GetIPName(name);
		}

		protected override void OnSelectedIndexChanged(System.EventArgs e)
		{
			currentMask.LoadMaskFile(Text, true);
			base.OnSelectedIndexChanged(e);
		}
	}
}
