/*
 * Holds a wellbore's deviation and its azimuth from the maximum horizontal stress direction, both
 * stored in radians and also readable in degrees. Validation checks each angle against its own
 * specification for the requested validation type, and both must pass.
 */
using System;
using PRIRORA.Common.WellboreStability.Validation.Specifications;
using PRIRORA.Common.WellboreStability.Validation;

namespace PRIRORA.Common.WellboreStability.Data
{
	public class WellboreTrajectory : WellboreDataBase
	{
		protected double _deviationRad;
		protected double _azimuthFromMaxHStressRad;
		
		public double DeviationRad { 
    		get { 
    			return _deviationRad; 
    		} 
		}
		
		public double DeviationDeg { 
    		get { 
    			// Converts on each read, e.g. 0.5236 rad gives about 30 degrees.
    			return RadiansToDegrees(_deviationRad); 
    		} 
		}
		
		public double AzimuthFromMaxHStressRad { 
    		get { 
    			return _azimuthFromMaxHStressRad; 
    		} 
		}
		
		public double AzimuthFromMaxHStressDeg { 
    		get { 
    			return RadiansToDegrees(_azimuthFromMaxHStressRad); 
    		} 
		}
		
		/// <summary>
		/// Both angles are stored unchecked; range checks come only from ValidateInputs.
		/// </summary>
		public WellboreTrajectory (double deviationRad, double azimuthFromMaxHStressRad)
		{
			_deviationRad = deviationRad;
			_azimuthFromMaxHStressRad = azimuthFromMaxHStressRad;
		}
		
		protected override bool ValidateInputs(ValidationType validationType)
		{
			var deviationSpec = new DeviationSpecification(validationType);
			var azimuthSpec = new AzimuthSpecification(validationType);
			// The && short-circuits, so the azimuth is not checked once the deviation fails.
			return (deviationSpec.IsSatisfiedBy(_deviationRad) && azimuthSpec.IsSatisfiedBy(_azimuthFromMaxHStressRad));
		}
		
		protected static double DegreesToRadians(double degrees)
        {
            // Example: 90 degrees gives pi/2, about 1.5708.
            return degrees * Math.PI / 180.0;
        }
		
		protected static double RadiansToDegrees(double radians)
        {
            return radians * 180.0 / Math.PI;
        }
	}
}
