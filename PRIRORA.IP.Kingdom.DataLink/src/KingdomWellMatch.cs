/*
 * Holds one pairing between a Kingdom borehole and an IP well for a transfer, with the user's
 * choices and the outcome. A second class pairs a borehole with an IP pick set. The text "(create
 * new well)" marks a side with no existing well, and the Create and Matched flags are derived by
 * comparing names against it.
 */
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.Database;
using Callemex.Entities;

namespace PRIRORA.IP.Kingdom.DataLink
{
    internal class KingdomWellMatch
    {
        public const string CreateNewWellString = "(create new well)";
        public const string Ellipsis = "...";

        public KingdomWellMatch(int kingdomBoreholeId, string kingdomWellName, IWellSummaryInformation ipWell)
        {
            KingdomBoreholeId = kingdomBoreholeId;
            // A null Kingdom name becomes the marker text, which makes CreateKingdomWell true and
            // Matched false.
            KingdomWellName = kingdomWellName ?? CreateNewWellString;
            IpWellName = FormatIpWellName(ipWell);
            WarningMessages = new List<string>();
            Available = true;
            // -1 means there is no IP well.
            IpWellNumber = ipWell?.WellNumber ?? -1;
        }

        public static string FormatIpWellName(IWellSummaryInformation well)
        {
            // For well number 12, name "A-1" and UWI "100", this yields "(12) A-1 : 100"; a null
            // well yields the marker text.
            return well != null ? string.Format("({0}) {1} : {2}", well.WellNumber, well.Name, well.UWI) : CreateNewWellString;
        }

        public bool Include { get; set; }

        public bool Matched
        {
            // A pair counts as matched only when a real Kingdom well exists and the user included
            // it.
            get { return KingdomWellName != CreateNewWellString && Include; }
        }

        public bool CreateIpWell
        {
            // True when the match was built without an IP well, or when IpWellName is later set to
            // the marker text.
            get { return IpWellName.Equals(CreateNewWellString); }
        }

        public bool CreateKingdomWell
        {
            get { return KingdomWellName.Equals(CreateNewWellString); }
        }

        public int KingdomBoreholeId { get; set; }

        public Borehole KingdomBorehole { get; set; }

        public string KingdomWellName { get; set; }

        public string IpWellName { get; set; }

        public IWell IpWell { get; set; }

        public ConflictHandlingStrategy HandlingStrategy { get; set; }

        public bool Overwrite
        {
            get { return HandlingStrategy == ConflictHandlingStrategy.Overwrite; }
            // Setting false chooses CreateNew; reading returns false for every strategy other than
            // Overwrite.
            set { HandlingStrategy = value ? ConflictHandlingStrategy.Overwrite : ConflictHandlingStrategy.CreateNew; }
        }

        public bool Result { get; set; }

        public string ErrorMessage { get; set; }

        public List<string> WarningMessages { get; set; }

        public bool Available { get; set; }

        public int IpWellNumber { get; set; }
    }

    internal class KingdomPickSetMatch
    {
        public KingdomPickSetMatch(int kingdomBoreholeId, IZoneSet pickSet)
        {
            KingdomBoreholeId = kingdomBoreholeId;
            PickSet = pickSet;
        }

        public int KingdomBoreholeId { get; private set; }

        public IWell IpWell
        {
            get { return PickSet.Well; }
        }

        public IZoneSet PickSet { get; set; }

        public bool Result { get; set; }

        public string ErrorMessage { get; set; }
    }
}
