/*
 * Extends ModelSettings with values kept per well name: drawing settings, current tool, current
 * pick set and current well diagram. Each value is keyed by a private nested SettingsBase.Property
 * subclass, and the base GetObject and SetObject store or fetch it under the given well name.
 * Every key's default is null, so a getter returns null for a well that has never been set.
 */
using FENVITEC.FieldModel.Settings;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.ImageAnalysis.Data;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;


namespace FENVITEC.IP.DBFieldModel
{
	/// <summary>
	/// Custom settings class to allow charting properties to be added.
	/// (This allows us to avoid casting the model to a DBModel to access them when they are actually properties of the model.
	/// </summary>
	public class DbModelSettings: ModelSettings
	{
		/// <summary>
		/// Used only as a type argument to select the drawing-settings slot; a null default means
		/// callers must set a value before reading it.
		/// </summary>
		private class DrawingSettings : SettingsBase.Property<ToolDrawingSettings>
		{
			public override ToolDrawingSettings DefaultValue
			{
				get { return null; }
			}
		}

		private class CurrentTool : SettingsBase.Property<ITool>
		{
			public override ITool DefaultValue
			{
				get { return null; }
			}
		}

		public ToolDrawingSettings GetToolDrawingSettings(string wellName)
		{
			return GetObject<DrawingSettings, ToolDrawingSettings>(wellName);
		}

		public void SetToolDrawingSettings(string wellName, ToolDrawingSettings settings)
		{
			SetObject<DrawingSettings, ToolDrawingSettings>(wellName, settings);
		}

		public ITool GetCurrentTool(string wellName)
		{
			return GetObject<CurrentTool, ITool>(wellName);
		}

		public void SetCurrentTool(string wellName, ITool tool)
		{
			SetObject<CurrentTool, ITool>(wellName, tool);
		}

		private class CurrentPickSet : SettingsBase.Property<ImagePickSet>
		{
			public override ImagePickSet DefaultValue
			{
				get { return null; }
			}
		}

		public void SetCurrentPickSet(string wellName, ImagePickSet pickSet)
		{
			SetObject<CurrentPickSet, ImagePickSet>(wellName, pickSet);
		}

		/// <summary>
		/// Only the setter is public; reading the pick set is limited to this assembly.
		/// </summary>
		internal ImagePickSet GetCurrentPickSet(string wellName)
		{
			return GetObject<CurrentPickSet, ImagePickSet>(wellName);
		}

		private class CurrentWellDiagram : SettingsBase.Property<IWellDiagram>
		{
			public override IWellDiagram DefaultValue
			{
				get { return null; }
			}
		}

		public IWellDiagram GetCurrentWellDiagram(string wellName)
		{
			return GetObject<CurrentWellDiagram, IWellDiagram>(wellName);
		}

		public void SetCurrentWellDiagram(string wellName, IWellDiagram wellDiagram)
		{
			SetObject<CurrentWellDiagram, IWellDiagram>(wellName, wellDiagram);
		}
	}
}
