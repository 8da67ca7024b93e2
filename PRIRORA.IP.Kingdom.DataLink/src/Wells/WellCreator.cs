using System;
using System.Linq;
using Callemex;
using Callemex.Entities;
using PRIRORA.IP.Kingdom.DataLink.Interfaces;
using IProject = Callemex.IProject;

namespace PRIRORA.IP.Kingdom.DataLink.Wells
{
    public static class WellCreator
    {
        public const int MaximumUwiLength = 255;
        
        private static bool DoesUwiAlreadyExist(IKingdom context, string uwi)
        {
            // The lookup ignores case, so "abc" and "ABC" count as the same UWI.
            return context.Get<Borehole>(b => b.Uwi.Equals(uwi, StringComparison.OrdinalIgnoreCase), false).Any();
        }

        /// <summary>
        /// Creates a well for the given UWI under the project specified
        /// </summary>
        /// <param name="project">Kingdom Project</param>
        /// <param name="uwi">The UWI for the desired borehole</param>
        /// <returns>The newly created borehole</returns>
        public static Borehole CreateWell(IKingdomProject project, string uwi)
        {
            using (var context = project.GetKingdom())
            {
                // Returns null instead of throwing for a blank, over-long or existing UWI.
                if (string.IsNullOrWhiteSpace(uwi) || uwi.Length > MaximumUwiLength || DoesUwiAlreadyExist(context, uwi))
                    return null;

                var borehole = CreateWellInternal(uwi);
                context.AddObject(borehole);
                context.SaveChanges();
                return borehole;
            }
        }

        internal static Borehole CreateWellInternal(string uwi)
        {
            // The new well is named after its UWI.
            var well = new Well(CRUDOption.Create)
            {
                Name = uwi,
                // KINGDOM requires these fields to contain something
                Latitude = 0,
                Longitude = 0
            };
            var borehole = new Borehole(CRUDOption.Create)
            {
                Well = well,
                Uwi = uwi
            };
            return borehole;
        }
    }
}
