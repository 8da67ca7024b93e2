using PRIRORA.Common.Geomechanics.Data.Enums;
using PRIRORA.Common.Geomechanics.Data.PorePressureData;

namespace PRIRORA.Common.Geomechanics.Data.Interfaces
{
    /// <summary>
    /// The pore pressure input and output parameters.
    /// </summary>
    public interface IPorePressureData : IFormationPressureData
    {
        /// <summary>
        /// Gets or sets the vertical stress for pore pressure psi.
        /// </summary>
        double VerticalStressForPorePressurePsi { get; set; }

        #region input / out data for pore pressure

        /// <summary>
        /// Gets or sets the hydrostatic pressure psi.
        /// </summary>
        double HydrostaticPressurePsi { get; set; }

        /// <summary>
        /// Gets or sets the Cumulative hydrostatic pressure psi.
        /// </summary>
        double CumulativeHydrostaticPressurePsi { get; set; }

        #endregion

        /// <summary>
        /// Gets or sets the depth in ft.
        /// </summary>
        double Depth { get; set; }

        /// <summary>
        /// Gets or sets the depth to the start of the zone, the top depth.
        /// </summary>
        double ZoneTopDepthFt { get; set; }

        /// <summary>
        /// Gets or sets the depth to the end of the zone, the bottom depth.
        /// </summary>
        double ZoneBottomDepthFt { get; set; }
        
        /// <summary>
        /// Gets the hydrostatic pressure gradient (psi/ft).
        /// </summary>
        double HydrostaticPressureGradientPsiPerFt { get; }

        /// <summary>
        /// Gets the Cumulative hydrostatic pressure gradient (psi/ft).
        /// </summary>
        double CumulativeHydrostaticPressureGradientPsiPerFt { get; set; }

        /// <summary>
        /// Gets or sets the mudline seismic velocity.
        /// </summary>
        double MudlineVelocityFtPerS { get; set; }

        /// <summary>
        /// Gets or sets the mudline sonic.
        /// </summary>
        double MudlineSonicUsPerFt { get; set; }

        /// <summary>
        /// Gets or sets the shale discriminator.
        /// </summary>
        double ShaleDiscriminator { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to use shale cut off.
        /// </summary>
        bool UseShaleCutoff { get; set; }

        /// <summary>
        /// Gets or sets the shale cutoff.
        /// </summary>
        double ShaleCutoff { get; set; }

        /// <summary>
        /// Gets or sets the tvd value for computing the bowers virgin and unloading psi
        /// </summary>
        double TvdForBowersFt { get; set; }

        /// <summary>
        /// Gets or sets the Lithology filter result status (shale/non-shale).
        /// </summary>
        PorePressureResultStatus PorePressureResultStatus { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is offshore.
        /// </summary>
        bool IsOffshore { get; set; }

        #region Pore Pressure Model parameters

        /// <summary>
        /// Gets or sets the pore pressure model.
        /// </summary>
        PorePressureModels PorePressureModel { get; set; }

        /// <summary>
        /// Gets or sets the measured formation pressure used for pore pressure calculations.
        /// </summary>
        double MeasuredFormationPressurePsi { get; set; }

        /// <summary>
        /// Gets or sets the measured formation pressure gradient used for pore pressure calculations.
        /// </summary>
        double MeasuredFormationPressurePsiPerFt { get; set; }

        #endregion

        #region resistivity input and output

        /// <summary>
        /// Gets or sets the observed resistivity.
        /// </summary>
        double ObservedResistivityInShales { get; set; }

        /// <summary>
        /// Gets or sets the Normal compaction resistivity data.
        /// </summary>
        double NormalCompactionResistivity { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the temperature should correct GPRs for temperature.
        /// </summary>
        bool CorrectForTemp { get; set; }

        /// <summary>
        /// Gets or sets the Temperature F at the resistivity log depth.
        /// </summary>
        double TemperatureF { get; set; }

        /// <summary>
        /// Gets or sets the Corrected Resistivity.
        /// </summary>
        double CorrectedResistivity { get; set; }

        /// <summary>
        /// Gets temperature gradient resistivity result.
        /// </summary>
        ResistivityCorrectionData ResistivityCorrection { get; }

        #endregion

        #region sonic input and output

        /// <summary>
        /// Gets or sets the observed sonic.
        /// </summary>
        double ObservedSonicUsPerFtInShales { get; set; }

        /// <summary>
        /// Gets or sets the Normal compaction sonic.
        /// </summary>
        double NormalCompactionSonicBowersUsPerFt { get; set; }

        /// <summary>
        /// Gets or sets the Normal compaction sonic input data.
        /// </summary>
        double NormalCompactionSonicEatonUsPerFt { get; set; }

        #endregion

        #region D Exponent input and output

        /// <summary>
        /// Gets or sets the Observed DExp input data.
        /// </summary>
        double ObservedDExpInShales { get; set; }

        /// <summary>
        /// Gets or sets the Normal compaction DExp input data.
        /// </summary>
        double NormalCompactionDExp { get; set; }

        #endregion
        #region velocity input and output

        /// <summary>
        /// Gets or sets the Observed velocity in shales.
        /// </summary>
        double ObservedVelocityFtPerSInShales { get; set; }

        /// <summary>
        /// Gets or sets the Normal compaction velocity Bowers input data.
        /// </summary>
        double NormalCompactionVelocityBowersFtPerS { get; set; }

        /// <summary>
        /// Gets or sets the Normal compaction velocity Eaton input data.
        /// </summary>
        double NormalCompactionVelocityEatonFtPerS { get; set; }

        /// <summary>
        /// Gets or sets the seismic sonic for seismic to drilling velocity correction.
        /// </summary>
        double SeismicSonicUsPerFt { get; set; }

        #endregion

        /// <summary>
        /// Gets the combined Eaton pore pressure results data.
        /// </summary>
        EatonData Eaton { get; set; }
        
        /// <summary>
        /// Gets the combined Bowers calcualtion results data.
        /// </summary>
        BowersData Bowers { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether it has resistivity data.
        /// </summary>
        bool HaveResistivityShale { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether it has sonic data for pore pressure calculations.
        /// </summary>
        bool HaveSonicShale { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether it has seismic velocity data for pore pressure calculations.
        /// </summary>
        bool HaveVelocityShale { get; set; }

        /// <summary>
        /// Gets or sets a value indicting whether it has drilling exponent data for pore pressure calculations.
        /// </summary>
        bool HaveDexpShale { get; set; }
    }
}
