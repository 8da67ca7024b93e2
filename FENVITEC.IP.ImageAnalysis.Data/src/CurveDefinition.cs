/*
 * Links a tool to a well curve by name and by index number. It keeps a cached curve that Fixup or
 * FindCurve resolves, and writes the resolved curve's FullName and ID back into the name and
 * index. Changing Name or IndexNumber drops the cached curve so that it is looked up again. For
 * XML, only the name (as text) and the index (as attribute) are written. ID, Curve and SampleCount
 * are skipped.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using FENVITEC.IP.Database;

using FENVITEC.IP.API;
using FENVITEC.IP.Events;
using FENVITEC.IP.Charting;

using FENVITEC.IP.ImageAnalysis.Data.Primitives;
using FENVITEC.IP.ImageAnalysis.Interfaces;

namespace FENVITEC.IP.ImageAnalysis.Data
{
	[Serializable()]
	public class CurveDefinition : IToolCurveDefinition
	{
		#region private members
		private Guid id = Guid.NewGuid();
		private string name = "";
		private int indexNumber = -1;
		private ICurve curve = null;
		private int sampleCount = 0;
		#endregion

		#region public properties
		[XmlIgnore()]
		public Guid ID
		{
			get{return this.id;}
		}

		[XmlText()]
		public string Name
		{
			get
			{
				return name;
			}

			set
			{
				if(name != value)
				{
					// The index is reset too, so the next Fixup looks the curve up by the new
					// name, not by an old number.
					name = value;
					curve = null;
					indexNumber = -1;
				}
			}
		}

		[XmlAttribute()]
		public int IndexNumber
		{
			get
			{
				return this.indexNumber;
			}

			set
			{
				if(indexNumber != value)
				{
					curve = null;
					indexNumber = value;
				}
			}
		}

		[XmlIgnore()]
		public ICurve Curve
		{
			get
			{
				if(curve != null)
				{
					// Reading the property refreshes name and index from the cached curve.
					name = curve.FullName;
					indexNumber = curve.ID;
				}

				return this.curve;
			}
			set
			{
				if(curve != value)
				{
					this.curve = value;
					// SetSampleCount changes nothing when the curve is null, so clearing Curve
					// leaves the previous count.
					SetSampleCount();

					if(curve != null)
					{
						name = curve.FullName;
						indexNumber = curve.ID;
					}
					else
					{
						indexNumber = -1;
						name = "";
					}
				}
			}
		}

		[XmlIgnore()]
		public int SampleCount
		{
			get{return sampleCount;}
		}
		#endregion

		#region public methods
		public void Fixup(IWell well)
		{
			this.Fixup(well, false);
		}

		public void Fixup(IWell well, bool initialFixup)
		{
			this.Fixup(well, initialFixup, null, null);
		}

		private string CurveCheckForAcquisitionSuffix(string curveName)
		{
			if (curveName.EndsWith(".H"))
			{
				// "GR.H" gives "GR" and "GR*" gives "GR". A null result means neither suffix is
				// present.
				return curveName.Substring(0, curveName.Length-2);
			}

			if (curveName.EndsWith("*"))
			{
				return curveName.Substring(0, curveName.Length - 1);
			}

			return null;
		}

		public void Fixup(IWell well, bool initialFixup, ICurveSet curveSet, Services.Interfaces.ImageAnalysis.CurveFinderHelperFn toolCurveFixupHelper)
		{
			if(name != null && name.Trim() != "")
			{
				// Lookup order: by index number first, then, if a curve set is given, again by
				// display name within that set. That second step can clear a curve the set does
				// not contain.
				if(indexNumber > -1)
				{
					curve = well.FindCurveByNumber(indexNumber);
				}

				if(curve != null && curveSet != null)
				{
					curve = FindCurveInCurveSet(curve.DisplayName, curveSet);
				}

				if(curve == null)
				{
					// The name may list alternatives split by ';', tried in order until one
					// resolves. For example, with "GR.H;GR_RAW", the prefix "GR" is tried first,
					// then "GR_RAW" as an exact name.
					string[] cvs = name.Split(';');

					foreach(string cv in cvs)
					{
						string cvAcqSource = CurveCheckForAcquisitionSuffix(cv);

						if (cvAcqSource != null)
						{
							if (toolCurveFixupHelper != null)
							{
								curve = toolCurveFixupHelper(cvAcqSource, true);
							}
							else
							{
								foreach (ICurve wva in well.Curves)
								{
									// A source containing ':' is matched only as a FullName
									// prefix. Without ':' it is matched as a DisplayName prefix,
									// and the first curve in well order wins.
									if (cvAcqSource.Contains(":"))
									{
										if (!wva.FullName.StartsWith(cvAcqSource))
										{
											continue;
										}
										curve = wva;
										break;
									}

									if (wva.DisplayName.StartsWith(cvAcqSource))
									{
										curve = wva;
										break;
									}
								}
							}
						} 
						else 
						{
							if (toolCurveFixupHelper != null)
							{
								curve = toolCurveFixupHelper(cv, false);
							} 
							else if (curveSet != null)
							{
								curve = FindCurveInCurveSet(cv, curveSet);
							}
							else
							{
								// The second argument is the inverse of initialFixup.
								curve = well.FindCurve(cv, !initialFixup);
							}
						}

						if(curve != null) break;
					}
				}

				if(curve != null)
				{
					name = curve.FullName;
					indexNumber = curve.ID;
				}

				SetSampleCount();
			}
			else 
			{
				// For a blank name, only the cache is cleared; the index and sample count stay as
				// they were.
				this.curve = null;
			}
		}

		private void SetSampleCount()
		{
			if(curve != null)
			{
				sampleCount = curve.XDimension;
			}
		}

		public void NewID()
		{
			this.id = Guid.NewGuid();
		}

		internal void ClearCurve()
		{
			this.curve = null;
		}

		public bool IsValid(IWell well)
		{
			// This also updates the cached curve as a side effect of FindCurve.
			return FindCurve(well) != null;
		}

		public ICurve FindCurveInCurveSet(string name, ICurveSet curveSet)
		{
			if(curveSet != null)
			{
				foreach(ICurve curve in curveSet.Curves)
				{
					// This is an exact, case-sensitive match on DisplayName.
					if(string.Equals(curve.DisplayName, name)) return curve;
				}
			}

			return null;
		}

		public ICurve FindCurve(IWell well)
		{
			// When the index is -1 the cached curve, if any, is returned without a lookup. Unlike
			// Fixup, name and index are not updated from the result.
			if(this.IndexNumber != -1)
			{
				curve = well.FindCurveByNumber(indexNumber);
			}

			if(curve == null)
			{
				curve = well.FindCurve(this.name, true);
			}

			return curve;
		}

		public IToolCurveDefinition Clone()
		{
			// The clone gets a new ID. Name resets its index to -1, IndexNumber restores it, and
			// Curve then overwrites both from the curve if there is one. With no curve, the setter
			// does nothing, so the copied name and index remain.
			CurveDefinition cdc = new CurveDefinition();
			cdc.Name = this.Name;
            cdc.IndexNumber = this.IndexNumber;
			cdc.Curve = this.Curve;

			return cdc;
		}
		#endregion
	}
}
