using Callemex.Segy.Properties;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Linq;

namespace Callemex.Segy
{
    /// <summary>
    /// Describes the changing relationship between the trace number and
    /// the shotpoint. As survey geometry needs fold constant, the CDP and
    /// source positions will be expected to have several discontinuities,
    /// which is what this class is designed to describe.
    /// </summary>
    public class ShotTraceRelationship
    {
        /// <summary>
        /// Trace count which may be different to SEGY header reels
        /// </summary>
        internal int _traceCount = -1;
        /// <summary>
        /// Number of Shot point locations
        /// </summary>
        private int _shotpointCount;
        /// <summary>
        /// Shot Trace relations
        /// </summary>
        private Collection<ShotTrace> _relations;
        /// <summary>
        /// Shot Label and Trace Number pairs from mapping file
        /// </summary>
        private static Collection<ShotTrace> _HeaderShotTraces;

        /// <summary>
        /// Changing Shotpoint and Trace relationships
        /// </summary>
        public Collection<ShotTrace> Relations
        {
            get { return _relations ?? (_relations = new Collection<ShotTrace>()); }
        }

        /// <summary>
        /// The first CDP in the SEG-Y file
        /// </summary>
        [XmlIgnore]
        public int FirstCdp
        {
            // Trace numbers are one-based, so trace 1 is the first trace in the file.
            get { return GetCdp(1); }
        }
        /// <summary>
        /// The last CDP in the SEG-Y file
        /// </summary>
        [XmlIgnore]
        public int LastCdp
        {
            // Stays -1 until SetTraceCount is called, so LastCdp is only meaningful after that
            // call.
            get { return GetCdp(_traceCount); }
        }

        private int GetCdp(int traceNumber)
        {
            // Throws InvalidOperationException when Relations is empty, so FirstCdp and LastCdp
            // need at least one relation.
            ShotTrace firstShotTrace = Relations.First();
            // The CDP is extrapolated linearly from the first relation at one CDP per trace, e.g.
            // first relation trace 10, CDP 200 gives CDP 191 for trace 1.
            int traceOffset = firstShotTrace.Trace - traceNumber;
            return firstShotTrace.CDP - traceOffset;
        }

        /// <summary>
        /// Gets or sets the HeaderShotTraces.
        /// </summary>
        public static Collection<ShotTrace> HeaderShotTraces
        {
            get { return _HeaderShotTraces; }
            internal set
            {
                // A null assignment is ignored and the previous collection is kept. Any other
                // value is copied, so later changes to the caller's collection are not seen here.
                if (value != null)
                {
                    _HeaderShotTraces = new Collection<ShotTrace>(value);
                }
            }
        }

        /// <summary>
        /// Shot trace relations
        /// </summary>
        [XmlIgnore]
        public ReadOnlyCollection<ShotTrace> AllRelations
        {
            // Builds a new read-only list on every read, so each access regenerates every relation
            // up to _traceCount.
            get { return new ReadOnlyCollection<ShotTrace>(GetAllRelations(Relations, _traceCount)); }
        }

        /// <summary>
        /// Get all relations for certain shotpoint and trace number
        /// </summary>
        /// <param name="relations">input one or more shot trace objects</param>
        /// <param name="traceCount">a Trace count which may be different to SEGY header reels</param>
        /// <returns>a List of Shot Traces</returns>
        internal static IList<ShotTrace> GetAllRelations(Collection<ShotTrace> relations, int traceCount)
        {
            return GetAllRelationsMultipleInputs(relations, traceCount);
        }

        /// <summary>
        /// Get all relations for certain shotpoint and trace number
        /// </summary>
        /// <param name="shotTrace">ShotTrace object used to base the relations on</param>
        /// <param name="traceTotal">the number of traces in the SEG-Y file</param>
        /// <returns>List of Shot Traces</returns>
        internal static IList<ShotTrace> GetAllRelationsSingleInput(ShotTrace shotTrace, int traceTotal)
        {
            // Starts the generated relations at the input's own trace, so no traces before it are
            // produced.
            return GetAllRelationsSingleInput(shotTrace, shotTrace.Trace, traceTotal);
        }

        /// <summary>
        /// Retrieve a segment between shotpoint start and end points
        /// </summary>
        /// <param name="shotTrace">ShotTrace object used to base the relations on</param>
        /// <param name="startTrace">the first trace of the segment</param>
        /// <param name="traceTotal">the number of traces in the SEG-Y file</param>
        /// <returns>the segment starting at the first end point</returns>
        internal static ShotTraceSegment GetShotTraceSegment(ShotTrace shotTrace, int startTrace, int traceTotal)
        {
            // Throws ArgumentOutOfRangeException when traceTotal is zero or less, because no
            // relations and so no end points exist.
            ShotTrace startPoint = GetSegmentEndPoints(shotTrace, startTrace, traceTotal)[0];
            return new ShotTraceSegment { Trace = startPoint.Trace, StartShotpoint = startPoint.SP, TracesPerShotpoint = startPoint.TracesPerShotpoint };
        }

        /// <summary>
        /// Retrieve the end points between shotpoint start and end points
        /// </summary>
        /// <param name="shotTrace">ShotTrace object used to base the relations on</param>
        /// <param name="startTrace">the first trace of the segment</param>
        /// <param name="traceTotal">the number of traces in the SEG-Y file</param>
        /// <returns>List of Shot Traces</returns>
        internal static IList<ShotTrace> GetSegmentEndPoints(ShotTrace shotTrace, int startTrace, int traceTotal)
        {
            IList<ShotTrace> shotTraces = GetAllRelationsSingleInput(shotTrace, startTrace, traceTotal);
            List<ShotTrace> relations = new List<ShotTrace>();
            // Holds only the first relation for a one-trace segment, and the first and last for
            // anything longer.
            if (shotTraces.Count > 0)
            {
                relations.Add(shotTraces.First());
            }
            if (shotTraces.Count > 1)
            {
                relations.Add(shotTraces.Last());
            }
            return relations;
        }

        /// <summary>
        /// Get all relations for certain shotpoint and trace number
        /// </summary>
        /// <param name="shotTrace">ShotTrace object used to base the relations on</param>
        /// <param name="startTrace">the first trace to create a relation for</param>
        /// <param name="traceTotal">the number of traces in the SEG-Y file</param>
        /// <returns>List of Shot Traces</returns>
        internal static IList<ShotTrace> GetAllRelationsSingleInput(ShotTrace shotTrace, int startTrace, int traceTotal)
        {
            List<ShotTrace> relations = new List<ShotTrace>();
            // calculate the first shotpoint number based on the trace count and traces per shotpoint
            int differenceInTraceFirstSP = shotTrace.Trace - startTrace;
            // Stays at 1 unless a header relation at the same trace, SP and CDP supplies a repeat
            // delta.
            double repeatingSPDelta = 1;

            // account for repeating SPs
            if (HeaderShotTraces != null && HeaderShotTraces.Count >= 1)
            {
                // HeaderShotTraces is static, so a table left by an earlier file affects this call
                // until ClearHeaderShotTraces runs.
                ShotTrace shotTraceWithShotPointGreatestThan0 = HeaderShotTraces.FirstOrDefault(r => r.Trace == shotTrace.Trace);
                if (shotTraceWithShotPointGreatestThan0 != null && shotTraceWithShotPointGreatestThan0.SP == shotTrace.SP && shotTraceWithShotPointGreatestThan0.CDP == shotTrace.CDP)
                {
                    repeatingSPDelta = shotTraceWithShotPointGreatestThan0.RepeatingSPDelta;
                }
            }

            // Back-calculates the SP at startTrace, e.g. Trace 25, startTrace 1, SP 110 and 4
            // traces per shotpoint give 110 - 24/4 = 104.
            double differenceInShotPointFirstSP = differenceInTraceFirstSP * repeatingSPDelta / shotTrace.TracesPerShotpoint;

            // With several traces per shotpoint the loop steps one whole shotpoint at a time, e.g.
            // 4 traces per shotpoint gives one relation every 4th trace.
            int shotpointPerTraceMultiplier = shotTrace.IsShotpointsPerTrace ? 1 : (int)Math.Abs(shotTrace.TracesPerShotpoint);
            double firstTracesShotpoint = shotTrace.SP - differenceInShotPointFirstSP;

            // The range is half-open, so exactly traceTotal traces starting at startTrace are
            // covered.
            for (int currentTrace = startTrace; currentTrace < startTrace + traceTotal; currentTrace += shotpointPerTraceMultiplier)
            {
                // create Shot Trace object and add to list
                ShotTraceSource source = currentTrace == shotTrace.Trace ? shotTrace.Source : ShotTraceSource.Calculated;

                // Only the relation at the input's own trace keeps its source; every other
                // generated relation is marked Calculated.
                relations.Add(new ShotTrace { Source = source, SP = firstTracesShotpoint, Trace = currentTrace, TracesPerShotpoint = shotTrace.TracesPerShotpoint });

                if (HeaderShotTraces != null)
                {
                    // The header table is only used when it holds a relation at startTrace;
                    // otherwise the SP is stepped by direction below.
                    if (HeaderShotTraces.FirstOrDefault(r => r.Trace == startTrace) != null)
                    {
                        // A trace with no header relation keeps the current SP, so it repeats
                        // until a trace present in the table is reached.
                        if (HeaderShotTraces.FirstOrDefault(r => r.Trace == currentTrace) == null)
                        {
                            continue;
                        }

                        // ElementAt is positional, so this assumes the header table is ordered
                        // with trace 1 at index 0; a missing or shorter table throws
                        // ArgumentOutOfRangeException.
                        firstTracesShotpoint += HeaderShotTraces.ElementAt(startTrace - 1).ShotpointStep;
                        continue;
                    }
                }

                // Can't calculate the SP number so guess
                int direction = shotTrace.IsShotpointOrderDecreasing ? -1 : 1;
                // Where several shotpoints fall on each trace, the SP moves by that whole count
                // each trace, signed by direction.
                int shotpointIncrement = (shotTrace.IsShotpointsPerTrace ? direction * (int)Math.Abs(shotTrace.ShotpointsPerTrace) : direction);
                firstTracesShotpoint += shotpointIncrement;
            }

            return relations;
        }

        /// <summary>
        /// Get all relations when multiple inputs are possible
        /// </summary>
        /// <param name="relations">input one or more shot trace objects</param>
        /// <param name="traceCount">the number of traces in the SEG-Y file</param>
        /// <returns>List of Shot Traces</returns>
        internal static IList<ShotTrace> GetAllRelationsMultipleInputs(Collection<ShotTrace> relations, int traceCount)
        {
            List<ShotTrace> result = new List<ShotTrace>();
            // Each input relation produces the segment of traces up to the trace before the next
            // relation, so the input must be ordered by Trace.
            for (int i = 0; i < relations.Count; i++)
            {
                // Find the starting trace relative to the trace in the input.
                // There is a difference when looking for the first point, usually trace one,
                // because the calculation suffers round-off error
                int traceIncrement = i == 0 ? GetStartTraceForFirstSegment(relations[i]) : relations[i].Trace;
                // Find the number of traces between the trace relations
                int traceCountBetweenTraces = ((i < relations.Count - 1) ? relations[i + 1].Trace - 1 : traceCount) - traceIncrement + 1;

                result.AddRange(GetAllRelationsSingleInput(relations[i], traceIncrement, traceCountBetweenTraces));
            }
            return result;
        }

        /// <summary>
        /// Returns the starting trace number for the first segment.
        /// </summary>
        /// <param name="firstShotTrace">Shot trace object to base the calculation on</param>
        /// <returns>the starting trace number for the first segment</returns>
        internal static int GetStartTraceForFirstSegment(ShotTrace firstShotTrace)
        {
            if (firstShotTrace.IsShotpointsPerTrace)
            {
                // With several shotpoints per trace every trace has its own shotpoint, so the
                // first segment always starts at trace 1.
                return 1;
            }

            double tracesPerShotpoint = Math.Abs(firstShotTrace.TracesPerShotpoint);
            // Rounds the traces before the input down to whole shotpoints, e.g. Trace 10 at 4
            // traces per shotpoint gives floor(9/4)*4 = 8.
            int startTrace = (int)Math.Floor((firstShotTrace.Trace - 1) / tracesPerShotpoint) * (int)tracesPerShotpoint;

            // A zero TracesPerShotpoint makes the division infinite and the cast undefined, so
            // callers need a non-zero value here.
            return firstShotTrace.Trace - startTrace;
        }

        /// <summary>
        /// Set trace count, needed at runtime
        /// </summary>
        /// <param name="traceCount">Trace count which may be different to SEGY header reels</param>
        public void SetTraceCount(int traceCount)
        {
            _traceCount = traceCount;
        }

        /// <summary>
        /// Set shotpoint count, needed at runtime
        /// </summary>
        /// <param name="shotpointCount">Number of Shot point locations</param>
        public void SetShotpointCount(int shotpointCount)
        {
            _shotpointCount = shotpointCount;
        }

        /// <summary>
        /// Attempt to work out traces per shotpoint from trace count and shotpoint count
        /// </summary>
        /// <param name="traceCount">Trace count which may be different to SEGY header reels</param>
        /// <param name="shotpointCount">Number of Shot point locations</param>
        /// <returns>Traces per shotpoint guess</returns>
        internal static double GetTracesPerShotpointGuess(int traceCount, int shotpointCount)
        {
            // Zero shotpoints returns 0, which SetRelationPoint treats as 'no guess'.
            if (shotpointCount == 0) return 0;

            // A value below one means several shotpoints per trace, e.g. 10 traces and 30
            // shotpoints give 1/3.
            if (traceCount < shotpointCount)
            {
                // Zero traces with a non-zero shotpoint count gives 1/Infinity, which is 0.
                return 1 / Math.Round((double)shotpointCount / (double)traceCount, 0);
            }
            // Rounds to a whole number, e.g. 1000 traces and 240 shotpoints give round(4.17) = 4.
            return Math.Round((double)traceCount / (double)shotpointCount, 0);
        }

        /// <summary>
        /// Clear the HeaderShotTraces
        /// </summary>
        public static void ClearHeaderShotTraces()
        {
            // Goes through the setter, so the old table is replaced by an empty copy rather than
            // set to null.
            HeaderShotTraces = new Collection<ShotTrace>();
        }

        /// <summary>
        /// Thins out relations in the shot trace list.
        /// Passing "true" into the calcShotPointStep parameter also determines the shot point steps.
        /// This is a time consuming process based on the number of shot 
        /// points and traces in the input but you may require more accurate shot point and trace relations than a SEG-Y header file provides.
        /// </summary>
        /// <param name="input">List of shot traces that will be thinned out and used to determine the relations between
        /// shotpoint number and trace number</param>
        /// <param name="calcShotPointStep">determines if shot point steps are caculated. default is false</param>
        /// <returns>Thinned out List of Shot Traces</returns>
        internal static List<ShotTrace> GetThinnedShotTraceRelations(List<ShotTrace> input, bool calcShotPointStep = false)
        {
            // Each step modifies and returns the same list, so the caller's ShotTrace objects are
            // changed in place.
            input = DetermineNumberSPRepeats(input);
            input = DetermineSPRepeatIndex(input);
            input = DetermineRepeatingSPDelta(input);

            CalculateTracesPerShotpointForShotTracesInShotTraceList(input);

            return DetermineThinnedShotTraceRelations(input, calcShotPointStep);
        }

        /// <summary>
        /// Simplifies the shot trace relations by keeping only the relations where the traces per shotpoint changes
        /// </summary>
        /// <param name="initialList">the shot trace list to thin out</param>
        /// <param name="calcShotPointStep">determines if shot point steps are caculated. default is false</param>
        /// <returns>Thinned out List of Shot Traces</returns>
        internal static List<ShotTrace> DetermineThinnedShotTraceRelations(List<ShotTrace> initialList, bool calcShotPointStep = false)
        {
            // Only the first relation, each change in traces per shotpoint and the closing
            // discontinuity are kept.
            List<ShotTrace> thinnedOutShotTraceList = new List<ShotTrace>();

            if (initialList.Count > 0)
            {
                int currentIndex = 0;

                foreach (ShotTrace shotTrace in initialList)
                {
                    // The first relation is always kept, so any non-empty input yields at least
                    // one relation.
                    if (currentIndex == 0)
                    {
                        double shotPointStepValue = 0;

                        if (calcShotPointStep)
                        {
                            shotPointStepValue = DetermineShotpointStep(currentIndex, initialList, initialList.ElementAt(0).TracesPerShotpoint);
                        }

                        thinnedOutShotTraceList.Add(
                            new ShotTrace()
                            {
                                Trace = shotTrace.Trace,
                                SP = shotTrace.SP,
                                TracesPerShotpoint = initialList.ElementAt(0).TracesPerShotpoint,
                                CDP = shotTrace.CDP,
                                Source = ShotTraceSource.User,
                                ShotpointStep = shotPointStepValue
                            });

                        // ShotpointStep is also written back to the input so that later entries
                        // can inherit it and the header table can use it.
                        initialList.ElementAt(currentIndex).ShotpointStep = shotPointStepValue;
                    }
                    else if (currentIndex + 1 == initialList.Count)
                    {
                        // we don't need to add the last shot point if it defines the end of a repeating SP group
                        if (IsLastShotPointADiscontinuity(currentIndex, initialList))
                        {
                            thinnedOutShotTraceList.Add(
                            new ShotTrace()
                            {
                                Trace = shotTrace.Trace,
                                SP = shotTrace.SP,
                                TracesPerShotpoint = 1.0,
                                CDP = shotTrace.CDP,
                                Source = ShotTraceSource.User
                            });
                        }

                        // The last entry always gets a zero step, whether or not it is kept.
                        initialList.ElementAt(currentIndex).ShotpointStep = 0;
                    }
                    else if (IsShotPointADiscontinuity(initialList.ElementAt(currentIndex - 1), initialList.ElementAt(currentIndex), initialList.ElementAt(currentIndex + 1), initialList) == true)
                    {
                        double shotPointStepValue = 0;

                        if (calcShotPointStep)
                        {
                            shotPointStepValue = DetermineShotpointStep(currentIndex, initialList, initialList.ElementAt(currentIndex).TracesPerShotpoint);
                        }

                        // we need to save this relations as it is a discointinuity of the
                        // Traces Per Shotpoint
                        thinnedOutShotTraceList.Add(
                        new ShotTrace()
                        {
                            Trace = shotTrace.Trace,
                            SP = shotTrace.SP,
                            TracesPerShotpoint = initialList.ElementAt(currentIndex).TracesPerShotpoint,
                            CDP = shotTrace.CDP,
                            Source = ShotTraceSource.User,
                            ShotpointStep = shotPointStepValue
                        });

                        initialList.ElementAt(currentIndex).ShotpointStep = shotPointStepValue;
                    }
                    else
                    {
                        // Entries between kept relations inherit the step of their left neighbour,
                        // which relies on the entries being visited in order.
                        if (calcShotPointStep)
                        {
                            // Shotpoint step for SPs range between two trace SP relations, 
                            // we can push the shot point step value from the SP to the left  
                            // of it into the SP being tested
                            initialList.ElementAt(currentIndex).ShotpointStep = initialList.ElementAt(currentIndex - 1).ShotpointStep;
                        }
                    }

                    currentIndex++;
                }
            }

            if (calcShotPointStep)
            {
                // When steps are calculated the whole input, not the thinned list, becomes the
                // static header table for every later relationship.
                HeaderShotTraces = new Collection<ShotTrace>(initialList);
            }

            return new List<ShotTrace>(thinnedOutShotTraceList);
        }

        /// <summary>
        /// Repeating shot points have an index.  The first repeating shot point has an index of one,
        /// the second repeating shot point has an index of two.
        /// </summary>
        /// <returns>List of Shot Traces</returns> 
        internal static List<ShotTrace> DetermineSPRepeatIndex(List<ShotTrace> shotTraces)
        {
            if (shotTraces == null)
            {
                throw new ArgumentNullException("shotTraces", Resources.ShotTraceListIsNull);
            }

            // SPRepeatIndex runs from 0 to NumberSPRepeats - 1 within a repeat block; a single SP
            // always gets 0.
            int currentIndex = 0;
            int indexCounter = 1;

            foreach (ShotTrace shotTrace in shotTraces)
            {
                // Counts through a block and then resets, e.g. SPs 5,5,5,6 give indices 0,1,2,0.
                if (indexCounter < shotTrace.NumberSPRepeats)
                {
                    shotTraces.ElementAt(currentIndex).SPRepeatIndex = indexCounter - 1;
                    indexCounter++;
                }
                else
                {
                    // The last entry of a block closes it at NumberSPRepeats - 1 and restarts the
                    // counter for the next block.
                    shotTraces.ElementAt(currentIndex).SPRepeatIndex = shotTrace.NumberSPRepeats - 1;
                    indexCounter = 1;
                }

                currentIndex++;
            }

            return shotTraces;
        }

        /// <summary>
        /// Determine the number of shotpoints repeats are occurring simultaneously
        /// </summary>
        /// <param name="shotTraces">input list of shot traces</param>
        /// <returns>A List of Shot Traces</returns>
        internal static List<ShotTrace> DetermineNumberSPRepeats(List<ShotTrace> shotTraces)
        {
            if (shotTraces == null)
            {
                throw new ArgumentNullException("shotTraces", Resources.ShotTraceListIsNull);
            }

            int currentIndex = 0;

            foreach (ShotTrace shotTrace in shotTraces)
            {
                // Every entry in a run of equal SPs shares the count worked out at its first
                // entry.
                if (currentIndex > 0 && shotTrace.SP == shotTraces.ElementAt(currentIndex - 1).SP)
                {
                    shotTraces.ElementAt(currentIndex).NumberSPRepeats = shotTraces.ElementAt(currentIndex - 1).NumberSPRepeats;
                }
                else
                {
                    // The first of a run counts itself plus the equal SPs to its right, e.g.
                    // 5,5,5,6 gives 3 for each 5 and 1 for 6.
                    shotTraces.ElementAt(currentIndex).NumberSPRepeats = 1 + CalculateManyIdenticalConsecutiveShotPointsRepeatedToRight(currentIndex, shotTraces);
                }

                currentIndex++;
            }

            return shotTraces;
        }

        /// <summary>
        /// Determine the shotpoint step number. Shotpoint step number allows for surface consistant issues etc, and 
        /// will push the shotpoint step relation out on a trace between the trace two shotpoint relations
        /// </summary>
        /// <param name="index">the index of the current shotpoint relation being tested in the shotTraces input list</param>
        /// <param name="shotTraces">input a list of shot traces</param>
        /// <param name="tracesPerShotPoint">the traces per shot point of the current shotpoint being tested in the 
        /// shot traces list</param>
        /// <returns>double shotpoint step value</returns>
        internal static double DetermineShotpointStep(int index, List<ShotTrace> shotTraces, double tracesPerShotPoint)
        {
            if (shotTraces == null)
            {
                throw new ArgumentNullException("shotTraces", Resources.ShotTraceListIsNull);
            }

            if (index > shotTraces.Count - 1)
            {
                throw new ArgumentOutOfRangeException("index", Resources.ShotTraceIndexIsOutOfRange);
            }

            if (index < 0)
            {
                throw new ArgumentOutOfRangeException("index", Resources.ShotTraceIndexIsOutOfRange);
            }

            int direction = tracesPerShotPoint < 0 ? -1 : 1;

            // In a repeat block whose next different SP is not exactly one away, the step is the
            // gap to that SP, e.g. 10,10,20,20 gives 10.
            if (shotTraces.ElementAt(index).NumberSPRepeats > 1 && shotTraces.Count > 1 && DoesNextDifferentSPDifferByOneFromCurrentSP(index, shotTraces) == false)
            {
                return DetermineNextSPNumberThatIsDifferent(index, shotTraces) - shotTraces.ElementAt(index).SP;
            }
            else if (CalculateShotpointsPerTrace(tracesPerShotPoint) / tracesPerShotPoint > 1)
            {
                // The step is the whole number of shotpoints per trace, signed by direction, e.g.
                // 0.25 gives 4.
                return direction * (int)Math.Abs(CalculateShotpointsPerTrace(tracesPerShotPoint));
            }
            else
            {
                // A zero traces per shotpoint also ends up here, since 0/0 is NaN and the
                // comparison fails.
                return direction;
            }
        }

        /// <summary>
        /// Determine the repeating sp delta for each shot trace in the list. This is the difference between 
        /// shot point numbers between certain repeated shot points will be smaller
        /// than the gap between shot points
        /// 
        /// This method will drastically increase the time taken if many shot points are created.
        /// Use the static method "GetThinnedShotTraceRelations" to work on a smaller list of Shot traces.
        /// </summary>
        /// <param name="shotTraceList">input a list of shot traces</param>
        /// <returns>a list of Shot Traces</returns>        
        internal static List<ShotTrace> DetermineRepeatingSPDelta(List<ShotTrace> shotTraceList)
        {
            if (shotTraceList == null)
            {
                throw new ArgumentNullException("shotTraceList", Resources.ShotTraceListIsNull);
            }

            int currentIndex = 0;

            // The repeat count and index must already be set on every entry, because the
            // single-index overload reads both.
            for (currentIndex = 0; currentIndex < shotTraceList.Count(); currentIndex++)
            {
                shotTraceList.ElementAt(currentIndex).RepeatingSPDelta = DetermineRepeatingSPDelta(currentIndex, shotTraceList);
            }

            return shotTraceList;
        }

        /// <summary>
        /// Determine the repeating sp delta for the shot trace. This is the difference between 
        /// shot point numbers between certain repeated shot points will be smaller
        /// than the gap between shot points
        /// </summary>
        /// <param name="index">the index of the current shotpoint relation being tested in the shotTraceList input list</param>
        /// <param name="shotTraceList">input a list of shot traces</param>
        /// <returns>double repeating sp delta value</returns>        
        internal static double DetermineRepeatingSPDelta(int index, List<ShotTrace> shotTraceList)
        {
            if (shotTraceList == null)
            {
                throw new ArgumentNullException("shotTraceList", Resources.ShotTraceListIsNull);
            }

            if (index > shotTraceList.Count - 1)
            {
                throw new ArgumentOutOfRangeException("index", Resources.ShotTraceIndexIsOutOfRange);
            }

            if (index < 0)
            {
                throw new ArgumentOutOfRangeException("index", Resources.ShotTraceIndexIsOutOfRange);
            }

            ShotTrace shotTrace = shotTraceList.ElementAt(index);

            if (shotTrace.NumberSPRepeats > 1)
            {
                // Needs SPRepeatIndex and NumberSPRepeats already set by the earlier passes.
                int shotPointIndexRepeat = shotTrace.SPRepeatIndex;

                // When no earlier block exists before this one, the delta falls back to 1.
                if (index - shotPointIndexRepeat - 1 <= 0)
                {
                    // then we have a repeated shot point around the SP number of shotpoint one
                    return 1;
                }

                // Takes the repeat count of the last entry of the previous block.
                int numIdenticalRepeatingSPs = shotTraceList.ElementAt(index - shotPointIndexRepeat - 1).NumberSPRepeats;

                // Blocks of the same size give the SP gap between matching positions, e.g.
                // 10,10,12,12 gives 12 - 10 = 2 at the second block.
                if (numIdenticalRepeatingSPs == shotTrace.NumberSPRepeats)
                {
                    return shotTraceList.ElementAt(index).SP - shotTraceList.ElementAt(index - numIdenticalRepeatingSPs).SP;
                }
            }

            // Single SPs and blocks of differing size all use a delta of 1.
            return 1;
        }

        /// <summary>
        /// Calculate the number of shotpoints per trace from the number of traces per shotpoint
        /// </summary>
        /// <param name="tracesPerShotPoint">number of traces per shotpoint</param>
        /// <returns>the shotpoint for every trace (will be a decimal number)</returns>
        internal static double CalculateShotpointsPerTrace(double tracesPerShotPoint)
        {
            // Zero maps to zero rather than infinity, so callers must treat 0 as 'unknown'.
            if (tracesPerShotPoint == 0)
            {
                return 0.0;
            }

            return 1 / tracesPerShotPoint;
        }

        /// <summary>
        /// Determines if the last shot point is within a discontinuity of shotpoints relative to the trace index
        /// </summary>
        /// <param name="index">the index of the last shot trace (shotpoint) in the shotTraces list</param>
        /// <param name="shotTraces">a shot trace list of trace to shotpoint relations</param>
        /// <returns>true if the last shot point is a discontinuity</returns>
        internal static bool IsLastShotPointADiscontinuity(int index, List<ShotTrace> shotTraces)
        {
            if (shotTraces == null)
            {
                throw new ArgumentNullException("shotTraces", Resources.ShotTraceListIsNull);
            }

            if (index > shotTraces.Count - 1)
            {
                throw new ArgumentOutOfRangeException("index", Resources.ShotTraceIndexIsOutOfRange);
            }

            if (index < 0)
            {
                throw new ArgumentOutOfRangeException("index", Resources.ShotTraceIndexIsOutOfRange);
            }

            // we'll assume there is no discontinuity if there are
            // only two shot points in the input shot trace list
            if (shotTraces.Count == 2)
            {
                // Exactly two relations never count as a discontinuity; this check also stops the
                // index - 2 read below from running off the start.
                return false;
            }

            double lastTwoShotpointsDifference;
            double secondLastTwoShotpointsDifference;

            // the last of a group of repeated shot points can't be a discontinuity
            if (HowManyIdenticalConsecutiveShotPointsRepeatedToLeft(index, shotTraces) > 0)
            {
                return false;
            }

            // the second last of a group of repeated shot points is a  discontinuity
            if (HowManyIdenticalConsecutiveShotPointsRepeatedToLeft(index - 1, shotTraces) > 0)
            {
                return true;
            }

            // Needs index >= 2, which holds for the last entry of a list with three or more
            // relations.
            lastTwoShotpointsDifference = CalculateTracesPerShotpoint(shotTraces.ElementAt(index - 2), shotTraces.ElementAt(index - 1), shotTraces);
            secondLastTwoShotpointsDifference = CalculateTracesPerShotpoint(shotTraces.ElementAt(index - 1), shotTraces.ElementAt(index), shotTraces);

            // Uses exact floating-point comparison, so even a tiny rounding difference counts as a
            // discontinuity.
            return lastTwoShotpointsDifference != secondLastTwoShotpointsDifference;
        }

        /// <summary>
        /// Determine of a shot point is a discontinuity from one trace number to the next. If differences in
        /// traces per shot point occur then it is deemed as a discontinuity.
        /// </summary>
        internal static bool IsShotPointADiscontinuity(ShotTrace prevShotTrace, ShotTrace shotTrace, ShotTrace nextShotTrace, List<ShotTrace> shotTraces)
        {
            if (prevShotTrace == null || shotTrace == null || nextShotTrace == null)
            {
                throw new ArgumentNullException("shotTrace", Resources.ShotTraceIsNull);
            }

            if (shotTraces == null)
            {
                throw new ArgumentNullException("shotTraces", Resources.ShotTraceListIsNull);
            }

            // Only the previous and current entries are compared; nextShotTrace and shotTraces are
            // only checked for null.
            return !(prevShotTrace.TracesPerShotpoint == shotTrace.TracesPerShotpoint);
        }

        /// <summary>
        /// Calculate the number of shotpoints increased across the input shot traces
        /// </summary>
        /// <param name="shotTrace">The current shot point relation (from the shotpoint list)</param>
        /// <param name="nextShotTrace">The shot point immediately following the current shot point relation
        /// (from the shotpoint list)</param>
        /// <param name="shotTraces">The list of shot trace relation input</param>
        /// <returns>A double representing the difference in shot points between the shotpoint trace number relation</returns>
        internal static double CalculateTracesPerShotpoint(ShotTrace shotTrace, ShotTrace nextShotTrace, List<ShotTrace> shotTraces = null)
        {
            if (shotTrace == null || nextShotTrace == null)
            {
                throw new ArgumentNullException("shotTrace", Resources.ShotTraceIsNull);
            }

            if (shotTraces != null)
            {
                // The list lookup matches on SP and Trace, so a copy with the same values is found
                // as well as the same object.
                int indexOfShotTraceInShotTraceList = FindIndexOfShotTraceInList(shotTrace, shotTraces);

                if (indexOfShotTraceInShotTraceList >= 0)
                {
                    // this method will look for blocks of repeated shot points
                    int multiSPTraceCount = HowManyIdenticalConsecutiveShotPoints(indexOfShotTraceInShotTraceList, shotTraces);

                    // A repeat block of two or more overrides the delta calculation, and its sign
                    // gives the SP direction.
                    if (Math.Abs(multiSPTraceCount) > 1)
                    {
                        return multiSPTraceCount;
                    }
                }
            }

            return CalculateTracesPerShotPointUsingDeltaTracesDividedByDeltaSPs(shotTrace, nextShotTrace);
        }


        /// <summary>
        /// Calculate the traces per shotpoint for every shot trace in the list
        /// </summary>
        /// <param name="shotTraces">the shot trace list of trace to shotpoint relations</param>
        /// <remarks>"Traces Per Shotpoint" can be a decimal number particularly when the shot point increases
        /// by a value greater than one for each trace number atleast once. If 
        /// traces the "Traces per Shotpoint" equals one. If more than two 
        /// shotpoint relations are passed into a valid shot point relation list
        /// the Traces Per Shotpoint from the last shot point relation (in the 
        /// list) is used. There may be multiple Traces per Shotpoint change 
        /// in one shot line</remarks>
        internal static void CalculateTracesPerShotpointForShotTracesInShotTraceList(List<ShotTrace> shotTraces)
        {
            if (shotTraces == null)
            {
                throw new ArgumentNullException("shotTraces", Resources.ShotTraceListIsNull);
            }

            int currentIndex = 0;

            foreach (ShotTrace shotTrace in shotTraces)
            {
                // Repeat counts must be set first; inside a block the traces per shotpoint is the
                // signed block size.
                if (Math.Abs(shotTrace.NumberSPRepeats) > 1)
                {
                    // then there are multiple shot points being produced simultanouesly are the number repeated shot points is two or more
                    shotTrace.TracesPerShotpoint = HowManyIdenticalConsecutiveShotPoints(currentIndex, shotTraces);
                }
                else if (currentIndex == 0 && shotTraces.Count == 1)
                {
                    shotTrace.TracesPerShotpoint = 1.0;
                }
                else if (currentIndex + 1 == shotTraces.Count)
                {
                    // The last relation either resets to 1 or copies its neighbour, since there is
                    // no next relation to measure against.
                    if (IsLastShotPointADiscontinuity(currentIndex, shotTraces))
                    {
                        shotTrace.TracesPerShotpoint = 1.0;
                    }
                    else
                    {
                        shotTrace.TracesPerShotpoint = shotTraces.ElementAt(currentIndex - 1).TracesPerShotpoint;
                    }
                }
                else
                {
                    // Measured forward to the next entry, e.g. Trace 1 SP 100 and Trace 9 SP 102
                    // give 8/2 = 4.
                    shotTrace.TracesPerShotpoint = CalculateTracesPerShotPointUsingDeltaTracesDividedByDeltaSPs(shotTrace, shotTraces.ElementAt(currentIndex + 1));
                }

                currentIndex++;
            }
        }

        /// <summary>
        /// Returns the calculated Traces per ShotPoint accounting for point numeber number.
        /// The calculation takes the number of traces between the shot trace relations and divides them
        /// by the difference in shotpoints between the respective shot trace relations
        /// </summary>
        /// <param name="shotTrace">the shot trace</param>
        /// <param name="nextShotTrace">the shot trace immediately following the shotTrace</param>
        /// <returns>number of traces suggested to exist in the SEG-Y file between the 
        /// shot point relations i.e. between the shot trace and the next shot trace</returns>
        /// <remarks>"Traces Per Shotpoint" can be a decimal number particularly when the shot point increases
        /// by a value greater than one for each trace number atleast once. If 
        /// traces the "Traces per Shotpoint" equals one. If more than two 
        /// shot point relations are passed into a valid shot point relation list
        /// the Traces Per Shotpoint from the last shot point relation (in the 
        /// list) is used. There may be multiple Traces per Shotpoint change 
        /// in one shot line</remarks>
        internal static double CalculateTracesPerShotPointUsingDeltaTracesDividedByDeltaSPs(ShotTrace shotTrace, ShotTrace nextShotTrace)
        {
            if (shotTrace == null || nextShotTrace == null)
            {
                throw new ArgumentNullException("shotTrace", Resources.ShotTraceIsNull);
            }

            // this scenario is one where the shotpoint label doesn't change
            if (nextShotTrace.SP == shotTrace.SP)
            {
                return 1;
            }

            // this scenario is one where there wouldn't be any shotpoint change in the dataset
            if (nextShotTrace.Trace == shotTrace.Trace)
            {
                return 1;
            }

            // The sign follows the SP direction, e.g. Trace 1 SP 110 and Trace 5 SP 108 give 4/-2
            // = -2.
            return (nextShotTrace.Trace - shotTrace.Trace) / (double)(nextShotTrace.SP - shotTrace.SP);
        }

        /// <summary>
        /// Return the number of repeated SP where all are identical
        /// </summary>
        /// <param name="index">the index of the current shot relation being inspected in the shot relation list</param>
        /// <param name="initialList">the shot relation list</param>
        /// <returns>the number of repeated identical shot points</returns>
        /// <remarks>To give a simple example about identical shot points would be this list of SPs (aka shotpoint labels)
        /// 
        /// 1,2,3,2,1,2,3,2,1
        /// 
        /// Using max depths each shot point would be repeated two times. The direction or ascending / descending
        /// is not important in this calculation. Although obvious this distinction is necessary becuae there are
        /// circumstances where shotpoint labels increase instantaneously back to a one or alternatively 
        /// decrease instantaneously to one.
        /// </remarks>
        internal static int HowManyIdenticalConsecutiveShotPoints(int index, List<ShotTrace> initialList)
        {
            if (initialList == null)
            {
                throw new ArgumentNullException("initialList", Resources.ShotTraceListIsNull);
            }

            if (index > initialList.Count - 1)
            {
                throw new ArgumentOutOfRangeException("index", Resources.ShotTraceIndexIsOutOfRange);
            }

            if (index < 0)
            {
                throw new ArgumentOutOfRangeException("index", Resources.ShotTraceIndexIsOutOfRange);
            }

            // Later entries in a block copy the first entry's value, which relies on the entries
            // being processed in list order.
            if (initialList.ElementAt(index).SPRepeatIndex > 0)
            {
                // A non-zero repeat index implies index >= 1, so index - 1 is always valid here.
                return (int)initialList.ElementAt(index - 1).TracesPerShotpoint;
            }

            int currentIndex = index;
            int leftRepeatedSP = 0;
            int rightRepeatedSP = 0;

            leftRepeatedSP += HowManyIdenticalConsecutiveShotPointsRepeatedToLeft(index, initialList);

            index = currentIndex;

            rightRepeatedSP += HowManyIdenticalConsecutiveShotPointsRepeatedToRight(index, initialList);

            // The block size is left + right + 1 with a sign, e.g. the first 7 in 5,7,7,7 gives 0
            // + 2 + 1 = 3, positive because 5 < 7.
            return DetermineRepeatedSPAscendingDescendingMultiplier(index, leftRepeatedSP, rightRepeatedSP, initialList) * (rightRepeatedSP + leftRepeatedSP + 1);
        }

        /// <summary>
        /// A method that dtermines if repeating shot points is ascending or decending within the total 
        /// SP repeat block and returns either 1 or -1 based on the SP block repeat trace count being positive or negative
        /// </summary>
        /// <param name="index">The index of the shot trace in the input import identical shotpoint list that 
        /// is currently being tested</param>
        /// <param name="leftRepeatCount">The count of left repeated shotpoints</param>
        /// <param name="rightRepeatCount">The count of right shotpoints</param>
        /// <param name="initialList">The input import identical shotpoint list</param>
        /// <returns>Either a number one or negative one</returns>
        internal static int DetermineRepeatedSPAscendingDescendingMultiplier(int index, int leftRepeatCount, int rightRepeatCount, List<ShotTrace> initialList)
        {
            if (initialList == null)
            {
                throw new ArgumentNullException("initialList", Resources.ShotTraceListIsNull);
            }

            if (index > initialList.Count - 1)
            {
                throw new ArgumentOutOfRangeException("index", Resources.ShotTraceIndexIsOutOfRange);
            }

            if (index < 0)
            {
                throw new ArgumentOutOfRangeException("index", Resources.ShotTraceIndexIsOutOfRange);
            }

            if (leftRepeatCount < 0)
            {
                throw new ArgumentOutOfRangeException("leftRepeatCount", Resources.RepeatedShotpointsIsNegative);
            }

            if (rightRepeatCount < 0)
            {
                throw new ArgumentOutOfRangeException("rightRepeatCount", Resources.RepeatedShotpointsIsNegative);
            }

            int repeatedShotPointMultiplier = 1;

            // Descending when the SP before the block is greater; the SP after the block is
            // checked only if this test fails.
            if (leftRepeatCount + rightRepeatCount > 0 && index - leftRepeatCount - 1 >= 0 &&
                initialList.ElementAt(index - leftRepeatCount - 1).SP > initialList.ElementAt(index).SP)
            {
                // then we are in the descending SP repeat block
                repeatedShotPointMultiplier = -1;
            }
            else if (leftRepeatCount + rightRepeatCount > 0 && index + rightRepeatCount + 1 < initialList.Count &&
                initialList.ElementAt(index + rightRepeatCount + 1).SP < initialList.ElementAt(index).SP)
            {
                // then we are in the descending SP repeat block
                repeatedShotPointMultiplier = -1;
            }

            return repeatedShotPointMultiplier;
        }

        /// <summary>
        /// Return the number of repeated shot points immediately to the left of the shot point being examined at the 
        /// shotTraces's index value
        /// </summary>
        /// <param name="index">the index of the shot trace being examined</param>
        /// <param name="shotTraces">a shot trace list of trace to shotpoint relations</param>
        /// <returns>The number of repeated shot points to the 'left' of the trace and shotpoint relation being currently examined</returns>
        /// <remarks>To give a simple example about identical shot points would be this list of SPs (aka shotpoint labels)
        /// 
        /// 1,2,3,2,1,2,3,2,1
        /// 
        /// Using max depths each shot point would be repeated two times. The direction or ascending / descending
        /// is not important in this calculation. Although obvious this distinction is necessary becuae there are
        /// circumstances where shotpoint labels increase instantaneously back to a one or alternatively 
        /// decrease instantaneously to one.
        /// </remarks>
        internal static int HowManyIdenticalConsecutiveShotPointsRepeatedToLeft(int index, List<ShotTrace> shotTraces)
        {
            if (shotTraces == null)
            {
                throw new ArgumentNullException("shotTraces", Resources.ShotTraceListIsNull);
            }

            if (index > shotTraces.Count - 1)
            {
                throw new ArgumentOutOfRangeException("index", Resources.ShotTraceIndexIsOutOfRange);
            }

            if (index < 0)
            {
                throw new ArgumentOutOfRangeException("index", Resources.ShotTraceIndexIsOutOfRange);
            }

            // The count to the left is the repeat index itself, so this needs
            // DetermineSPRepeatIndex to have run.
            return shotTraces.ElementAt(index).SPRepeatIndex;
        }

        /// <summary>
        /// Returns how many identical shot points occur in a repeated SP block for the shot trace relations 
        /// immediately following the current shot trace relation index, for example:
        /// 
        /// 10,10,10,10,20
        /// 
        /// If you examine the first 10 this method returns 3,
        /// and if you examine 20 it returns 0
        /// </summary>
        /// <param name="index">the index of the shot trace being examined</param>
        /// <param name="shotTraces">a shot trace list of trace to shotpoint relations</param>
        /// <returns>the number of identical shot points to the right of the examined shot point</returns>
        internal static int CalculateManyIdenticalConsecutiveShotPointsRepeatedToRight(int index, List<ShotTrace> shotTraces)
        {
            if (shotTraces == null)
            {
                throw new ArgumentNullException("shotTraces", Resources.ShotTraceListIsNull);
            }

            if (index > shotTraces.Count - 1)
            {
                throw new ArgumentOutOfRangeException("index", Resources.ShotTraceIndexIsOutOfRange);
            }

            if (index < 0)
            {
                throw new ArgumentOutOfRangeException("index", Resources.ShotTraceIndexIsOutOfRange);
            }

            int numberOfIdentitcalSPsRightOfTrace = 0;
            ShotTrace shotTraceCurrentlyBeingExamined = shotTraces.ElementAt(index);

            // Scans right from index until the first different SP or the end of the list.
            while (index + 1 < shotTraces.Count)
            {
                if (shotTraces.ElementAt(index + 1).SP == shotTraceCurrentlyBeingExamined.SP)
                {
                    numberOfIdentitcalSPsRightOfTrace++;
                }
                else
                {
                    return numberOfIdentitcalSPsRightOfTrace;
                }

                index++;
            }

            return numberOfIdentitcalSPsRightOfTrace;
        }

        /// <summary>
        /// Return the number of repeated shot points immediately to the right of the shot point being examined at the 
        /// shotTraces's index value
        /// </summary>
        /// <param name="index">the index of the shot trace being examined</param>
        /// <param name="shotTraces">a shot trace list of trace to shotpoint relations</param>
        /// <returns>The number of repeated shot points to the 'right' of the trace and shotpoint relation being currently examined</returns>
        internal static int HowManyIdenticalConsecutiveShotPointsRepeatedToRight(int index, List<ShotTrace> shotTraces)
        {
            if (shotTraces == null)
            {
                throw new ArgumentNullException("shotTraces", Resources.ShotTraceListIsNull);
            }

            if (index > shotTraces.Count - 1)
            {
                throw new ArgumentOutOfRangeException("index", Resources.ShotTraceIndexIsOutOfRange);
            }

            if (index < 0)
            {
                throw new ArgumentOutOfRangeException("index", Resources.ShotTraceIndexIsOutOfRange);
            }

            // ie. a minus one because it is assumed the current shot trace is within a repeated shot point
            // block and is first in the repeated shot point block
            return shotTraces.ElementAt(index).NumberSPRepeats
                - shotTraces.ElementAt(index).SPRepeatIndex - 1;
        }

        /// <summary>
        /// Given a shot trace this method will return the index of the shot trace in the List of Shot Traces 
        /// (input parameter).
        /// </summary>
        /// <param name="shotTrace">the shot trace that will be found in the List of Shot Traces</param>
        /// <param name="shotTraceList">a List of Shot Traces</param>
        /// <returns>the index of the shot trace in the List of Shot Traces</returns>
        internal static int FindIndexOfShotTraceInList(ShotTrace shotTrace, List<ShotTrace> shotTraceList)
        {
            if (shotTrace == null)
            {
                throw new ArgumentNullException("shotTrace", Resources.ShotTraceIsNull);
            }

            if (shotTraceList == null)
            {
                throw new ArgumentNullException("shotTraceList", Resources.ShotTraceListIsNull);
            }

            int index = -1;

            foreach (ShotTrace identicalShotTracesWithRepeats in shotTraceList)
            {
                index++;

                if (shotTrace.SP == identicalShotTracesWithRepeats.SP
                    && shotTrace.Trace == identicalShotTracesWithRepeats.Trace)
                {
                    // Returns the first match, so duplicate SP and Trace pairs always resolve to
                    // the earliest one.
                    return index;
                }
            }

            return -1;
        }

        /// <summary>
        /// Determine the next shot point number that is different. Typically used with repeated shot points
        /// e.g. 
        /// 
        /// 1, 1, 2, 2, 3, 3, 4, 4
        /// 
        /// This method would check the first 1 and return 2
        /// </summary>
        /// <param name="index">the index of the current shot trace being observed in the shotTraceList</param>
        /// <param name="shotTraceList">a List of Shot Traces</param>
        /// <returns>the next shot point number that is different</returns>
        internal static double DetermineNextSPNumberThatIsDifferent(int index, List<ShotTrace> shotTraceList)
        {
            if (shotTraceList == null)
            {
                throw new ArgumentNullException("shotTraceList", Resources.ShotTraceListIsNull);
            }

            if (index > shotTraceList.Count - 1)
            {
                throw new ArgumentOutOfRangeException("index", Resources.ShotTraceIndexIsOutOfRange);
            }

            if (index < 0)
            {
                throw new ArgumentOutOfRangeException("index", Resources.ShotTraceIndexIsOutOfRange);
            }

            // Starts at index itself, which always matches, so the first different SP is found
            // after it.
            for (int i = index; i < shotTraceList.Count; i++)
            {
                // If a repeated SP is detected we can return immediately.
                // All shot trace relations in header shotpoints are ascending within a repated SP
                // block even if the spacing is greater than 1 (eg 10, 10, 20, 20, 30, 30)
                // So if we encounter a non repated SPs in the block it is most likely in its second instance, 
                // and so it will return immediately and return the correct answer
                if (shotTraceList.ElementAt(i).SP != shotTraceList.ElementAt(index).SP)
                {
                    return shotTraceList.ElementAt(i).SP;
                }
            }

            // -1 means no different SP follows; it cannot be told apart from a real SP of -1.
            return -1;
        }

        /// <summary>
        /// Determine if the shot point labels ascends by one for the shot trace relations
        /// </summary>
        /// <param name="index">current index of shot trace relation the beign analyzed</param>
        /// <param name="shotTraceList">list of shot traces relations </param>
        /// <returns>true if the difference in shot point labels when navigating from the current index in the shot trace list is precisely one</returns>
        internal static bool DoesNextDifferentSPDifferByOneFromCurrentSP(int index, List<ShotTrace> shotTraceList)
        {
            if (shotTraceList == null)
            {
                throw new ArgumentNullException("shotTraceList", Resources.ShotTraceListIsNull);
            }

            if (index > shotTraceList.Count - 1)
            {
                throw new ArgumentOutOfRangeException("index", Resources.ShotTraceIndexIsOutOfRange);
            }

            if (index < 0)
            {
                throw new ArgumentOutOfRangeException("index", Resources.ShotTraceIndexIsOutOfRange);
            }

            for (int i = index; i < shotTraceList.Count; i++)
            {
                // If a repeated SP is detected we can return immediately.
                // All shot trace relations in header shotpoints are ascending within a repated SP
                // block even if the spacing is greater than 1 (eg 10, 10, 20, 20, 30, 30)
                // So if we encounter a non repated SPs in the block it is most likely in its second instance, 
                // and so it will return immediately and return the correct answer
                if (shotTraceList.ElementAt(i).SP != shotTraceList.ElementAt(index).SP)
                {
                    // Exact comparison of doubles, so only an SP gap of exactly 1 returns true.
                    if (Math.Abs(shotTraceList.ElementAt(i).SP - shotTraceList.ElementAt(index).SP) == 1)
                    {
                        return true;
                    }

                    return false;
                }
            }

            // A list with no different SP after index is treated as not differing by one.
            return false;
        }

        /// <summary>
        /// Our intention is to discover the first full shotpoint based on the number of traces per shotpoint
        /// </summary>
        /// <param name="traceHeaders">The input of trace headers from the SEGY file</param>
        /// <param name="tracesPerShotpoint">The calculated number of traces per shotpoint</param>
        /// <returns>A one based collection of trace header objects constituting the first full shotpoint</returns>
        internal static IList<TraceHeader> GetFirstFullShotpoint(IList<TraceHeader> traceHeaders, int tracesPerShotpoint)
        {
            if (traceHeaders == null)
            {
                throw new ArgumentNullException("traceHeaders");
            }

            List<TraceHeader> results = new List<TraceHeader>();

            foreach (TraceHeader traceHeader in traceHeaders)
            {
                TraceHeader firstTrace = results.FirstOrDefault();

                // Only the integer part of the shotpoint is compared, so fractional labels such as
                // 10.5 count as shotpoint 10.
                if (firstTrace.IsNotNull() && (int)Math.Floor(firstTrace.Shotpoint) != (int)Math.Floor(traceHeader.Shotpoint))
                {
                    // A new shotpoint has begun and our results can be discarded
                    results.Clear();
                }

                results.Add(traceHeader);

                // Wait until we have enough traces before returning
                if (results.Count == tracesPerShotpoint)
                {
                    return results;
                }
            }

            // We may be processing a survey which doesn't contain a full shotpoint
            return new List<TraceHeader>();
        }

        /// <summary>
        /// Discover whether the shotpoint is decreasing.  Otherwise assume it is increasing.
        /// </summary>
        /// <param name="traceHeaders">The input of trace headers from the SEGY file</param>
        internal static bool IsShotpointDecreasing(IList<TraceHeader> traceHeaders)
        {
            if (traceHeaders == null)
            {
                throw new ArgumentNullException("traceHeaders");
            }

            // The first change in value decides the answer; equal values before it are skipped.
            for (int currentShotPoint = 1; currentShotPoint < traceHeaders.Count; currentShotPoint++)
            {
                if (traceHeaders[currentShotPoint - 1].Shotpoint < traceHeaders[currentShotPoint].Shotpoint)
                {
                    return false;
                }
                if (traceHeaders[currentShotPoint].Shotpoint < traceHeaders[currentShotPoint - 1].Shotpoint)
                {
                    return true;
                }
            }

            // An empty, single or constant input counts as not decreasing.
            return false;
        }

        /// <summary>
        /// Discover how many times the shotpoint value changed across the input
        /// </summary>
        /// <param name="traceHeaders">The input of trace headers from the SEGY file</param>
        internal static int GetShotpointCount(IList<TraceHeader> traceHeaders)
        {
            if (traceHeaders == null)
            {
                throw new ArgumentNullException("traceHeaders");
            }

            // I have chosen to group unknown shotpoints together
            int shotpointCount = 0;
            TraceHeader lastTraceHeader = null;

            foreach (TraceHeader traceHeader in traceHeaders)
            {
                if (lastTraceHeader.IsNotNull())
                {
                    // Shotpoint change?
                    if ((int)Math.Floor(lastTraceHeader.Shotpoint) != (int)Math.Floor(traceHeader.Shotpoint))
                    {
                        shotpointCount++;
                    }
                }
                else
                {
                    // First trace
                    shotpointCount++;
                }
                lastTraceHeader = traceHeader;
            }

            return shotpointCount;
        }

        /// <summary>
        /// Return the previous point
        /// </summary>
        internal ShotTrace GetPreviousPoint(ShotTrace point)
        {
            int indexOfPoint = Relations.IndexOf(point);
            // An index of -1 for an unknown point also yields null.
            return (0 < indexOfPoint) ? Relations[indexOfPoint - 1] : null;
        }

        /// <summary>
        /// Get the point at a trace number
        /// </summary>
        internal ShotTrace GetPoint(int traceNumber)
        {
            IEnumerable<ShotTrace> query = from p in Relations where p.Trace == traceNumber select p;
            return query.FirstOrDefault();
        }

        /// <summary>
        /// Get the next point
        /// </summary>
        internal ShotTrace GetNextPoint(ShotTrace point)
        {
            int indexOfPoint = Relations.IndexOf(point);
            // An unknown point gives index -1, which returns Relations[0], not null, when the list
            // is not empty.
            return (indexOfPoint < Relations.Count - 1) ? Relations[indexOfPoint + 1] : null;
        }

        /// <summary>
        /// Set relation point
        /// </summary>
        /// <param name="shotpointNumber">Shot point label</param>
        /// <param name="traceNumber">Trace number on the tape</param>
        internal void SetRelationPoint(double shotpointNumber, int traceNumber)
        {
            // The CDP is taken to be twice the SP, rounded down, e.g. SP 100.5 gives CDP 201.
            SetRelationPoint(shotpointNumber, (int)Math.Floor(shotpointNumber * 2.0), traceNumber);
        }

        /// <summary>
        /// Set relation point
        /// </summary>
        /// <param name="shotpointNumber">Shot point label</param>
        /// <param name="cdpNumber">CDP Number</param>
        /// <param name="traceNumber">Trace number on the tape</param>
        public void SetRelationPoint(double shotpointNumber, int cdpNumber, int traceNumber)
        {

            double guessedTracesPerShotpoint = 0;

            // account for repeating SPs
            if (HeaderShotTraces != null && HeaderShotTraces.Count >= 1)
            {
                // A match needs the same trace, CDP and SP in the header table before its traces
                // per shotpoint is reused.
                ShotTrace shotTraceWithShotPointGreatestThan0 = HeaderShotTraces.FirstOrDefault(r => r.Trace == traceNumber);
                if (shotTraceWithShotPointGreatestThan0 != null && shotTraceWithShotPointGreatestThan0.CDP == cdpNumber && shotTraceWithShotPointGreatestThan0.SP == shotpointNumber)
                {
                    guessedTracesPerShotpoint = shotTraceWithShotPointGreatestThan0.TracesPerShotpoint;
                }
            }

            if (guessedTracesPerShotpoint == 0)
                guessedTracesPerShotpoint = Relations.Count == 0 ? GetTracesPerShotpointGuess(_traceCount, _shotpointCount) : 1;

            SetRelationPoint(shotpointNumber, cdpNumber, traceNumber, ShotTraceSource.User, guessedTracesPerShotpoint);
        }

        /// <summary>
        /// Set relation point
        /// </summary>
        /// <param name="shotpointNumber">Shot point label</param>
        /// <param name="cdpNumber">CDP Number</param>
        /// <param name="traceNumber">Trace number on the tape</param>
        /// <param name="source">How was this shot trace mapping created</param>
        /// <param name="guessedTracesPerShotpoint">Guessed traces per shot point, ignored when zero</param>
        internal void SetRelationPoint(double shotpointNumber, int cdpNumber, int traceNumber, ShotTraceSource source, double guessedTracesPerShotpoint)
        {
            // Replaces any existing relation at the same trace, so each trace holds at most one
            // relation.
            RemoveRelationPoint(traceNumber);

            ShotTrace point = new ShotTrace { SP = shotpointNumber, CDP = cdpNumber, Trace = traceNumber, Source = source };
            // A zero guess leaves the ShotTrace's own default for TracesPerShotpoint.
            if (guessedTracesPerShotpoint != 0)
            {
                point.TracesPerShotpoint = guessedTracesPerShotpoint;
            }
            SetRelationPoint(point);
            // The neighbours must already be in place, so this runs after the point is inserted
            // into Relations.
            SetRealTracesPerShotpoint(point);
        }

        /// <summary>
        /// Set relation point
        /// </summary>
        /// <param name="shotpointNumber">Shot point label</param>
        /// <param name="cdpNumber">CDP Number</param>
        /// <param name="traceNumber">Trace number on the tape</param>
        /// <param name="actualTracesPerShotpoint">Traces per shot point.  If more than one shot per trace -1.0 / shots per trace</param>
        /// <param name="source">How was this shot trace mapping created</param>
        /// <param name="ShotpointStep">Shot point step</param>
        internal void SetRelationPoint(double shotpointNumber, int cdpNumber, int traceNumber, double actualTracesPerShotpoint, ShotTraceSource source, double ShotpointStep)
        {
            RemoveRelationPoint(traceNumber);

            ShotTrace point = new ShotTrace { SP = shotpointNumber, CDP = cdpNumber, Trace = traceNumber, Source = source, TracesPerShotpoint = actualTracesPerShotpoint, ShotpointStep = ShotpointStep };
            SetRelationPoint(point);
        }

        /// <summary>
        /// Set relation point
        /// </summary>
        internal void SetRelationPoint(ShotTrace point)
        {
            // Invalid SEGs-Y Reel 2 means this inefficient code is required
            ShotTrace query = Relations.FirstOrDefault(r => r.Trace > point.Trace);
            if (query.IsNotNull())
            {
                int indexOfPoint = Relations.IndexOf(query);
                Relations.Insert(indexOfPoint, point);
            }
            else
            {
                Relations.Add(point);
            }
        }

        /// <summary>
        /// Guess the traces per shotpoint and assign it to the previous point
        /// </summary>
        private void SetRealTracesPerShotpoint(ShotTrace point)
        {
            ShotTrace previousPoint = GetPreviousPoint(point);
            if (previousPoint.IsNotNull())
            {
                // The previous point gets the rate up to this point, and this point copies it in
                // case there is no next point.
                previousPoint.TracesPerShotpoint = CalculateTracesPerShotpoint(previousPoint, point, null);
                point.TracesPerShotpoint = previousPoint.TracesPerShotpoint;
            }

            ShotTrace nextPoint = GetNextPoint(point);
            if (nextPoint.IsNotNull())
            {
                // A next point overrides the copied value with the rate from this point forward.
                point.TracesPerShotpoint = CalculateTracesPerShotpoint(point, nextPoint, null);
            }
        }

        /// <summary>
        /// Remove relation point
        /// </summary>
        /// <remarks>Also used to prevent duplicates</remarks>
        internal void RemoveRelationPoint(int traceNumber)
        {
            // Protect against multiple shots to one trace
            ShotTrace shotTrace = GetPoint(traceNumber);
            if (shotTrace.IsNotNull())
            {
                Relations.Remove(shotTrace);
            }
        }

        public ShotTraceRelationship()
        {
        }
    }
}
