/*
 * Finds a pick set in the well's image analysis collections by comparing lower-cased IDs and
 * names. ID lookups check temporary pick sets before saved ones, and name lookups check them in
 * the reverse order. FindPickSet falls back to the name only when no ID matches.
 */
using System;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Interfaces;

namespace FENVITEC.IP.ImageAnalysis.Data {
    public class PickSetManager {

        private IWell well;

        public PickSetManager(IWell well) {
            this.well = well;
        }

        /// <summary>
        /// Attempts to find an existing pickset by ID then name
        /// </summary>
        public IImagePickSet FindPickSet(string ID, string name) {
            // A null ID makes ID.ToLower throw, so a caller with only a name should use
            // FindPickSetByName.
            IImagePickSet pickSet = FindPickSetByID(ID);
            if (pickSet != null) return pickSet;
            return FindPickSetByName(name);
        }

        /// <summary>
        /// Attempts to find an existing pickset by ID
        /// </summary>
        public IImagePickSet FindPickSetByID(string ID) {
            foreach (IImagePickSet pickSet in well.Get<IImageAnalysisCollections>().TemporaryImagePickSets) {
                // The match is on text, so an ID must be in the hyphenated Guid.ToString form;
                // braces or a missing hyphen prevent a match.
                if (pickSet.ID.ToString().ToLower().Equals(ID.ToLower())) {
                    return pickSet;
                }
            }
            

            foreach (IImagePickSet pickSet in well.Get<IImageAnalysisCollections>().ImagePickSets) {
                if (pickSet.ID.ToString().ToLower().Equals(ID.ToLower())) {
                    return pickSet;
                }
            }
            return null;
        }

        /// <summary>
        /// Attempts to find an existing pickset by name
        /// </summary>
        public IImagePickSet FindPickSetByName(string name) {
            // Saved pick sets win here, so a temporary set with the same name is returned only
            // when no saved set has that name.
            foreach (IImagePickSet pickSet in well.Get<IImageAnalysisCollections>().ImagePickSets) {
                if (pickSet.Name.ToLower().Equals(name.ToLower())) {
                    return pickSet;
                }
            }
            foreach (IImagePickSet pickSet in well.Get<IImageAnalysisCollections>().TemporaryImagePickSets) {
                if (pickSet.Name.ToLower().Equals(name.ToLower())) {
                    return pickSet;
                }
            }
            return null;
        }
    }
}
