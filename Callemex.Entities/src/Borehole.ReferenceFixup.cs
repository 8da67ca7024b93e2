/*
 * Keeps a Borehole consistent with the entities around it. MarkSelfAndAllChildInvalid walks every
 * child collection and the optional WellPlan, passing this borehole down as the parent, and
 * reports a ConstraintException through the supplied handler instead of throwing. The Fixup
 * methods run after a reference property changes. Each one detaches the borehole from the old
 * related entity's collection, attaches it to the new one, copies the new key, and updates
 * ChangeTracker.OriginalValues so that a change undone later no longer counts as a change. Each
 * returns early while IsDeserializing is set, and FixupWellPlan first rewires cascade-delete
 * handlers before that check.
 */
using System;
using System.Globalization;
using Callemex.Data.Objects;
using Callemex.Entities.Properties;



namespace Callemex.Entities 
{
    public partial class Borehole : CallemexEntity, IEntityWithAuditInfo, IEntityWithAuditUserInfo
	{
        /// <summary>
        /// Children are visited before this borehole reports its own state, and each receives this
        /// borehole as its parent so its own message can name it. The loops differ only in which
        /// collection they read, so a child relationship with no loop here is never reached by this
        /// walk.
        /// </summary>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
			foreach (var item in ActiveDeviations)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in DeviationSurveys)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in LogDatas)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in Geophones)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in CompletionHeaders)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in CoreRecoveryOperations)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in CompletionTubings)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in BottomLocationEvents)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in TubingEquipments)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in CompletionPackers)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in FormationTopPicks)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in DrillLogs)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in DrillObjectives)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in DrillShows)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in FaultCutPicks)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			// WellPlan is a single reference rather than a collection, so it is null-checked
			// instead of enumerated, and a borehole without a plan skips it.
			if (this.WellPlan.IsNotNull())
			{
			    WellPlan.MarkSelfAndAllChildInvalid(this, errorHandler);
			}
			foreach (var item in BoreholeNoteTexts)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in CompletionSqueezes)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in RasterLogFiles)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in ZoneIntervals)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in IntervalRecords)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in ProductionDispositionHistories)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in ProductionVolumeHistories)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in ProductionImportedCumulatives)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in ProductionCumulativeCustomizeds)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in ProductionCumulativeTotals)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in PickedIntervals)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in DrillLostCirculations)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in DrillMudReports)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in DrillCasings)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in DrillLiners)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in BoreholeRemarks)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in CompositeLogIntervals)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in FormationTestHeaders)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in ProductionTestHeaders)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in Synthetics)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			// These six collections are reached through this. but are treated exactly like the
			// ones above.
			foreach (var item in this.BoreholeFootage)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in this.BoreholeTownshipRange)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in this.BoreholeLandingFootage)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in this.BoreholeTexas)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in this.BoreholeNEandOhio)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			foreach (var item in this.BoreholeOffshore)
            {
                item.MarkSelfAndAllChildInvalid(this, errorHandler);
            }

            // This is the only action on the borehole itself. If it still reports itself valid, a
            // ConstraintException is built from the Resources.InvalidParent format and handed to
            // errorHandler, filled first with the parent's type name and then with this type's
            // name; called from a Well, for example, the arguments are "Well" and "Borehole".
            // patentEntity must be non-null when this branch runs, because its GetType is called.
            if (IsEntityValid)
            {
                var message = String.Format(CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                // don't throw
                errorHandler(this, new System.Data.ConstraintException(message));
            }
		}



		/// <summary>
		/// Nulls every single-valued reference of the borehole, eleven in all. The child
		/// collections walked by MarkSelfAndAllChildInvalid are not touched.
		/// </summary>
		protected override void ClearNavigationProperties()
		{
			Symbol = null;
			ProducingField = null;
			Well = null;
			WellPlan = null;
			OriginalOperator = null;
			PreviousOperator = null;
			Operator = null;
			ProducingFormation = null;
			LeaseName = null;
			Status = null;
			FormationName = null;
		}			



		#region Navigation Properties

		/// <summary>
		/// Deserialized entities will get fixed up twice
		/// </summary>
		private void FixupSymbol(Symbol previousValue, bool skipKeys = false)
		{
			// While deserializing, the method returns before touching either side of the
			// relationship, the key or the tracker, so the graph is left as the serializer builds
			// it.
			if (IsDeserializing)
			{
				return;
			}

			if (previousValue != null)
			{
				// Removing the borehole from the old Symbol's collection first keeps it from
				// appearing under two symbols after a reassignment.
				previousValue.Boreholes.Remove(this);
			}

			if (Symbol != null)
			{
				Symbol.Boreholes.Add(this);
				// The key follows the object: SymbolId is copied from the new Symbol's Id, so the
				// two cannot disagree after this point.
				SymbolId = Symbol.Id;
			}
			else if (!skipKeys)
			{
				// With skipKeys true, a null Symbol leaves SymbolId as it was. Only with the
				// default false is the key cleared along with the reference.
				SymbolId = null;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				// Worked example: the original is A and Symbol is set to B, so A is recorded. When
				// Symbol is set back to A, the recorded A equals the current value and the entry
				// is removed, so Symbol no longer shows as modified. Any other change passes the
				// replaced value to RecordOriginalValue.
				if (ChangeTracker.OriginalValues.ContainsKey("Symbol")
					&& (ChangeTracker.OriginalValues["Symbol"] == Symbol))
				{
					ChangeTracker.OriginalValues.Remove("Symbol");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("Symbol", previousValue);
				}
				if (Symbol != null && !Symbol.ChangeTracker.ChangeTrackingEnabled)
				{
					// A newly attached Symbol that is not yet tracking is started here, so the
					// related entity begins tracking alongside this one.
					Symbol.StartTracking();
				}
			}
		}


		/// <summary>
		/// Deserialized entities will get fixed up twice
		/// </summary>
		private void FixupProducingField(ProducingField previousValue, bool skipKeys = false)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (previousValue != null)
			{
				previousValue.Boreholes.Remove(this);
			}

			// This follows the same sequence as FixupSymbol: detach from the old field's
			// Boreholes, attach to the new one, copy ProducingFieldId, then reconcile the tracker
			// entry keyed "ProducingField".
			if (ProducingField != null)
			{
				ProducingField.Boreholes.Add(this);
				ProducingFieldId = ProducingField.Id;
			}
			else if (!skipKeys)
			{
				ProducingFieldId = null;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("ProducingField")
					&& (ChangeTracker.OriginalValues["ProducingField"] == ProducingField))
				{
					ChangeTracker.OriginalValues.Remove("ProducingField");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("ProducingField", previousValue);
				}
				if (ProducingField != null && !ProducingField.ChangeTracker.ChangeTrackingEnabled)
				{
					ProducingField.StartTracking();
				}
			}
		}


		/// <summary>
		/// Deserialized entities will get fixed up twice
		/// </summary>
		private void FixupWell(Well previousValue)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (previousValue != null)
			{
				previousValue.Boreholes.Remove(this);
			}

			// Unlike the other key-bearing fixups, this one has no skipKeys parameter and no else
			// branch. Setting Well to null leaves WellId holding its previous value.
			if (Well != null)
			{
				Well.Boreholes.Add(this);
				WellId = Well.Id;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("Well")
					&& (ChangeTracker.OriginalValues["Well"] == Well))
				{
					ChangeTracker.OriginalValues.Remove("Well");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("Well", previousValue);
				}
				if (Well != null && !Well.ChangeTracker.ChangeTrackingEnabled)
				{
					Well.StartTracking();
				}
			}
		}


		/// <summary>
		/// Deserialized entities will get fixed up twice
		/// </summary>
		private void FixupWellPlan(WellPlan previousValue)
		{
			// handle cascading logic for the dependent entities
			if (previousValue != null)
			{
				// Cascade wiring happens before the IsDeserializing check, so it also runs during
				// deserialization. The old plan's HandleCascadeDelete is unsubscribed from this
				// borehole's ObjectStateChanging and the new plan's handler is subscribed. Without
				// the removal, a detached plan would keep reacting to this borehole's state
				// changes.
				ChangeTracker.ObjectStateChanging -= previousValue.HandleCascadeDelete;
			}

			if (WellPlan != null)
			{
				ChangeTracker.ObjectStateChanging += WellPlan.HandleCascadeDelete;
			}
			if (IsDeserializing)
			{
				return;
			}

			// The back-reference is cleared only if the old plan still points here. If that plan
			// has already been given another borehole, its link is left alone. This method copies
			// no key in either direction.
			if (previousValue != null && previousValue.Borehole == this)
			{
				previousValue.Borehole = null;
			}

			if (WellPlan != null)
			{
				// The link is set from the plan's side, which is what makes this a one-to-one
				// relationship rather than a collection membership.
				WellPlan.Borehole = this;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("WellPlan")
					&& (ChangeTracker.OriginalValues["WellPlan"] == WellPlan))
				{
					ChangeTracker.OriginalValues.Remove("WellPlan");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("WellPlan", previousValue);
					// Replacing a plan that was not freshly added marks the old plan deleted
					// rather than leaving it detached. A plan still in the Added state is only
					// dropped from the relationship. Restoring the original plan takes the branch
					// above and deletes nothing.
					if (previousValue != null && previousValue.ChangeTracker.State != ObjectState.Added)
					{
						previousValue.MarkAsDeleted();
					}
				}
				if (WellPlan != null && !WellPlan.ChangeTracker.ChangeTrackingEnabled)
				{
					WellPlan.StartTracking();
				}
			}
		}


		/// <summary>
		/// Deserialized entities will get fixed up twice
		/// </summary>
		private void FixupOriginalOperator(WellOperator previousValue, bool skipKeys = false)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (previousValue != null)
			{
				// Three WellOperator references share one type but use separate back-collections:
				// OriginalOperatorBoreholes here, and PreviousOperatorBoreholes and
				// OperatorBoreholes below. One operator can therefore hold the same borehole in
				// several roles without one removal undoing another role.
				previousValue.OriginalOperatorBoreholes.Remove(this);
			}

			if (OriginalOperator != null)
			{
				OriginalOperator.OriginalOperatorBoreholes.Add(this);
				OriginalOperatorId = OriginalOperator.Id;
			}
			else if (!skipKeys)
			{
				OriginalOperatorId = null;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("OriginalOperator")
					&& (ChangeTracker.OriginalValues["OriginalOperator"] == OriginalOperator))
				{
					ChangeTracker.OriginalValues.Remove("OriginalOperator");
				}
				else
				{
					// OriginalValues is keyed by property name, so each of the three operator
					// roles keeps its own original value even when all three point at the same
					// WellOperator.
					ChangeTracker.RecordOriginalValue("OriginalOperator", previousValue);
				}
				if (OriginalOperator != null && !OriginalOperator.ChangeTracker.ChangeTrackingEnabled)
				{
					OriginalOperator.StartTracking();
				}
			}
		}


		/// <summary>
		/// Deserialized entities will get fixed up twice
		/// </summary>
		private void FixupPreviousOperator(WellOperator previousValue, bool skipKeys = false)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (previousValue != null)
			{
				// Only the PreviousOperatorBoreholes collection is touched, so the same operator's
				// other role collections keep this borehole.
				previousValue.PreviousOperatorBoreholes.Remove(this);
			}

			if (PreviousOperator != null)
			{
				PreviousOperator.PreviousOperatorBoreholes.Add(this);
				PreviousOperatorId = PreviousOperator.Id;
			}
			else if (!skipKeys)
			{
				PreviousOperatorId = null;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("PreviousOperator")
					&& (ChangeTracker.OriginalValues["PreviousOperator"] == PreviousOperator))
				{
					ChangeTracker.OriginalValues.Remove("PreviousOperator");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("PreviousOperator", previousValue);
				}
				if (PreviousOperator != null && !PreviousOperator.ChangeTracker.ChangeTrackingEnabled)
				{
					PreviousOperator.StartTracking();
				}
			}
		}


		/// <summary>
		/// Deserialized entities will get fixed up twice
		/// </summary>
		private void FixupOperator(WellOperator previousValue, bool skipKeys = false)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (previousValue != null)
			{
				// The current-operator role uses OperatorBoreholes; moving a borehole to a new
				// operator removes it here and adds it to the new operator's list.
				previousValue.OperatorBoreholes.Remove(this);
			}

			if (Operator != null)
			{
				Operator.OperatorBoreholes.Add(this);
				OperatorId = Operator.Id;
			}
			else if (!skipKeys)
			{
				OperatorId = null;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("Operator")
					&& (ChangeTracker.OriginalValues["Operator"] == Operator))
				{
					ChangeTracker.OriginalValues.Remove("Operator");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("Operator", previousValue);
				}
				if (Operator != null && !Operator.ChangeTracker.ChangeTrackingEnabled)
				{
					Operator.StartTracking();
				}
			}
		}


		/// <summary>
		/// Deserialized entities will get fixed up twice
		/// </summary>
		private void FixupProducingFormation(FormationName previousValue, bool skipKeys = false)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (previousValue != null)
			{
				// ProducingFormation is typed as FormationName, and its borehole list is that
				// FormationName's Boreholes collection.
				previousValue.Boreholes.Remove(this);
			}

			if (ProducingFormation != null)
			{
				ProducingFormation.Boreholes.Add(this);
				ProducingFormationId = ProducingFormation.Id;
			}
			else if (!skipKeys)
			{
				ProducingFormationId = null;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("ProducingFormation")
					&& (ChangeTracker.OriginalValues["ProducingFormation"] == ProducingFormation))
				{
					ChangeTracker.OriginalValues.Remove("ProducingFormation");
				}
				else
				{
					// When ProducingFormation is set back to its recorded original, the branch
					// above drops the entry, so a round trip leaves no pending change.
					ChangeTracker.RecordOriginalValue("ProducingFormation", previousValue);
				}
				if (ProducingFormation != null && !ProducingFormation.ChangeTracker.ChangeTrackingEnabled)
				{
					ProducingFormation.StartTracking();
				}
			}
		}


		/// <summary>
		/// Deserialized entities will get fixed up twice
		/// </summary>
		private void FixupLeaseName(LeaseName previousValue, bool skipKeys = false)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (previousValue != null)
			{
				previousValue.Boreholes.Remove(this);
			}

			if (LeaseName != null)
			{
				LeaseName.Boreholes.Add(this);
				// LeaseNameId is taken from the attached LeaseName, so assigning the object is
				// enough to update the key. With skipKeys true, clearing the reference keeps the
				// old key.
				LeaseNameId = LeaseName.Id;
			}
			else if (!skipKeys)
			{
				LeaseNameId = null;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("LeaseName")
					&& (ChangeTracker.OriginalValues["LeaseName"] == LeaseName))
				{
					ChangeTracker.OriginalValues.Remove("LeaseName");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("LeaseName", previousValue);
				}
				if (LeaseName != null && !LeaseName.ChangeTracker.ChangeTrackingEnabled)
				{
					LeaseName.StartTracking();
				}
			}
		}


		/// <summary>
		/// Deserialized entities will get fixed up twice
		/// </summary>
		private void FixupStatus(Status previousValue, bool skipKeys = false)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (previousValue != null)
			{
				previousValue.Boreholes.Remove(this);
			}

			if (Status != null)
			{
				Status.Boreholes.Add(this);
				// StatusId follows Status in the same way: it is copied on assignment, and it is
				// set to null on removal unless skipKeys is true.
				StatusId = Status.Id;
			}
			else if (!skipKeys)
			{
				StatusId = null;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("Status")
					&& (ChangeTracker.OriginalValues["Status"] == Status))
				{
					ChangeTracker.OriginalValues.Remove("Status");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("Status", previousValue);
				}
				if (Status != null && !Status.ChangeTracker.ChangeTrackingEnabled)
				{
					// As in the other fixups, an attached Status that is not yet tracking starts
					// tracking here.
					Status.StartTracking();
				}
			}
		}

		#endregion

    }

}
