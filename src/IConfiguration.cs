/*
 * Declares the full set of inputs and selections that describe one valve configuration, grouped by
 * comments into global, sizing, material, actuator and positioner selections, a GS-prefixed
 * positioner set, string descriptions and quick sizing results. Instances are passed into the
 * query methods of IucALTADOR, such as GetSolutions and each GetOptions overload. The interface
 * holds no logic, so defaults, validation and consistency between related members rest with the
 * implementing class.
 */
namespace ALTADOR
{
    /// <summary>
    /// Each member name carries a prefix matching its declared type (i for int, d for double, b for
    /// bool, s for string), and every property has both get and set.
    /// </summary>
    public interface IConfiguration
    {
        //global
        int iLanguageID { get; set; }
        /// <summary>
        /// IucALTADOR also has IsSolutionValvFast, which takes a whole configuration and returns a
        /// bool; nothing in this interface links that result to this stored flag.
        /// </summary>
        bool bIsValvFast { get; set; }

        /// <summary>
        /// The two bounds are independent properties, so nothing here requires dMinTempF to be at
        /// most dMaxTempF; code that relies on that order must check it.
        /// </summary>
        double dMinTempF { get; set; }
        double dMaxTempF { get; set; }

        //valve information
        int iUOMFlowRateID { get; set; }
        int iApplicationTypeID { get; set; }

        //user selection (sizing)
        int iValveTypeID { get; set; }
        /// <summary>
        /// Selections are plain int identifiers, not int? as in IId, so an unselected value cannot
        /// be null and must be some integer the implementation chooses.
        /// </summary>
        int iValveModelID { get; set; }
        int iValveSizeID { get; set; }
        int iValveInletSizeID { get; set; }
        int iValveOutletSizeID { get; set; }
        int iConstructionID { get; set; }
        int iRatingSystemID { get; set; }
        /// <summary>
        /// iRatingSystemID, iRatingID and the double dMinReqdRating below are separate members;
        /// nothing here checks one against another.
        /// </summary>
        int iRatingID { get; set; }
        int iValveBodyMatlID { get; set; }
        int iEndConnID { get; set; }
        int iBonnetTypeID { get; set; }
        int iBellowsMatlID { get; set; }
        int iLubeHoleID { get; set; }
        int iLubeGreaseID { get; set; }
        int iPackingMatlID { get; set; }
        int iTrimTypeID { get; set; }
        int iPlugTypeID { get; set; }
        int iFlowDirectionID { get; set; }
        int iLeakageClassID { get; set; }
        int iSeatRingTypeID { get; set; }
        double dMinReqdCv { get; set; }
        int iStemMatlID { get; set; }
        int iPlugMatlID { get; set; }
        int iSeatMatlID { get; set; }
        int iInletPipeSizeID { get; set; }
        int iInletPipeScheduleID { get; set; }
        int iOutletPipeSizeID { get; set; }
        int iOutletPipeScheduleID { get; set; }
        int iFluidTypeID { get; set; }
        double dMaxCvFactor { get; set; }
        double dMinReqdRating { get; set; }
        bool bIsNace { get; set; }

        //valve sizing data
        int iRatedCvID { get; set; }

        //tubing sizing data
        int iGenBodyMatlID { get; set; }
        /// <summary>
        /// A plain int count rather than an identifier; no range is enforced here, so zero or
        /// negative values are accepted by the type.
        /// </summary>
        int iNumOfStages { get; set; }

        //fluid sizing data
        int iTrimCharacteristicID { get; set; }
        int iFluidListTypeID { get; set; }
        int iFlowStateID { get; set; }

        //quick sizing data
        int iPackingGroupID { get; set; }
        int iGSGenEndConnID { get; set; }
        int iGSLeakageClassPrefID { get; set; }

        //string information from Valves
        string sBonnetType { get; set; }
        /// <summary>
        /// Like sBonnetType above it, each string in this group has an ID partner in the sizing
        /// block, for example sLeakageClass beside iLeakageClassID; setting one does not change the
        /// other unless the implementing class does so.
        /// </summary>
        string sBellowsMatl { get; set; }
        string sPackingMatl { get; set; }
        string sPlugType { get; set; }
        string sLeakageClass { get; set; }
        string sSeatRingType { get; set; }
        string sStemMatl { get; set; }
        string sPlugMatl { get; set; }
        string sSeatMatl { get; set; }

        //user selection (material)
        int iBackupRingMatlID { get; set; }
        int iBalanceSealMatlID { get; set; }
        int iBodyGasketMatlID { get; set; }
        int iBodyNutMatlID { get; set; }
        int iBodyStudMatlID { get; set; }
        int iBonnetFlangeMatlID { get; set; }
        int iBonnetMatlID { get; set; }
        int iBushingMatlID { get; set; }
        int iCageMatlID { get; set; }
        int iDiskSpringMatlID { get; set; }
        int iEndFlangeMatlID { get; set; }
        int iFlangeScrewMatlID { get; set; }
        int iFlatConSpringMatlID { get; set; }
        int iMetalSealMatlID { get; set; }
        int iMetalSeatGasketMatlID { get; set; }
        int iPackingBoxRingMatlID { get; set; }
        int iPackingFlangeMatlID { get; set; }
        int iPackingFlangeNutMatlID { get; set; }
        int iPackingFlangeStudMatlID { get; set; }
        int iPackingFollowerMatlID { get; set; }
        int iPackingOringMatlID { get; set; }
        int iPackingSpacerMatlID { get; set; }
        int iPinMatlID { get; set; }
        int iPinShaftGasketMatlID { get; set; }
        int iPinShaftMatlID { get; set; }
        int iRadialSealMatlID { get; set; }
        int iRetainerScrewMatlID { get; set; }
        int iRetainerWasherMatlID { get; set; }
        int iRetainingRingMatlID { get; set; }
        int iSafetyPinMatlID { get; set; }
        int iSealRetainerMatlID { get; set; }
        int iSeatSupportRingMatlID { get; set; }
        int iSpacerTubeMatlID { get; set; }
        int iSeatRingGasketMatlID { get; set; }
        int iStackMatlID { get; set; }
        int iWaveSpringMatlID { get; set; }
        int iWiperSpringMatlID { get; set; }

        //string information from Valves Materials
        string sBodyNutMatl { get; set; }
        /// <summary>
        /// Only these six material strings, from sBodyNutMatl to sCageMatl, have counterparts here;
        /// every other material exists as an ID only.
        /// </summary>
        string sBodyStudMatl { get; set; }
        string sPackingOringMatl { get; set; }
        string sBonnetMatl { get; set; }
        string sBushingMatl { get; set; }
        string sCageMatl { get; set; }

        //user selection (actuator)
        int iActuatorAdjustableOptionID { get; set; }
        int iActuatorAirActionID { get; set; }
        int iActuatorCylinderTubeMatlID { get; set; }
        int iActuatorDiaphragmMatlID { get; set; }
        int iActuatorFailPositionID { get; set; }
        int iActuatorHandwheelID { get; set; }
        int iActuatorLimitStopClosedID { get; set; }
        int iActuatorLimitStopOpenID { get; set; }
        int iActuatorModelID { get; set; }
        int iActuatorMtgPositionID { get; set; }
        int iActuatorSizeID { get; set; }
        int iActuatorSpringRangeID { get; set; }
        int iActuatorTravelTimeOptionID { get; set; }
        int iActuatorTypeID { get; set; }
        int iActuatorVolumeTankMatlID { get; set; }
        int iActuatorVolumeTankSizeID { get; set; }
        int iActuatorYokeMatlID { get; set; }

        //user selection (positioner)
        int iPositionerTypeID { get; set; }
        /// <summary>
        /// IucALTADOR has separate GetOptions overloads for Positioner and GSPositioner requests,
        /// and this block and the GS-prefixed block below are separate properties; nothing here
        /// links them.
        /// </summary>
        int iPositionerModelID { get; set; }
        int iPositionerMFGID { get; set; }
        int iDisplayOptionID { get; set; }
        int iInputSignalID { get; set; }
        int iPositionerActionID { get; set; }
        int iCamCharacteristicID { get; set; }
        int iPositionerAirConnectionID { get; set; }
        int iElectricalConnectionID { get; set; }
        int iPositionerAirsetID { get; set; }
        int iPositionerAirsetGaugeID { get; set; }
        int iGaugeInternalsID { get; set; }
        int iRangeID { get; set; }
        int iDiagnosticsID { get; set; }
        int iPneumaticsID { get; set; }
        int iControllerID { get; set; }
        int iInternalMatlID { get; set; }
        int iPositionerCaseMatlID { get; set; }
        int iDoubleActingID { get; set; }
        int iLightningProtectionID { get; set; }
        int iEpoxyCoatingID { get; set; }
        int iFirmwareID { get; set; }
        int iTightShutOffID { get; set; }
        int iPositionerCoverMatlID { get; set; }
        int iSunshadeID { get; set; }
        int iOffshoreServiceID { get; set; }
        int iTropicalizationID { get; set; }
        int iRemoteMountID { get; set; }
        int iMountingKitID { get; set; }
        int iPositionerGaugeID { get; set; }
        int iIntegratedMagnetID { get; set; }
        int iPositionerAgencyID { get; set; }
        int iPositionerApprovalID { get; set; }
        int iApprovalDescriptionID { get; set; }
        int iApprovalNoteID { get; set; }
        int iEnclosureRatingID { get; set; }
        int iPositionerSwitchID { get; set; }
        /// <summary>
        /// These four members have no GS-prefixed counterpart in the block below.
        /// </summary>
        int iTubingMatlID { get; set; }
        int iGaugeScaleID { get; set; }
        int iFittingTypeID { get; set; }
        int iFittingSizeID { get; set; }

        /// <summary>
        /// Mirrors the positioner block above name for name with a GS prefix, except that it adds
        /// iGSMagnetID and leaves out the tubing and fitting members.
        /// </summary>
        int iGSPositionerTypeID { get; set; }
        int iGSPositionerModelID { get; set; }
        int iGSPositionerMFGID { get; set; }
        int iGSDisplayOptionID { get; set; }
        int iGSInputSignalID { get; set; }
        int iGSPositionerActionID { get; set; }
        int iGSCamCharacteristicID { get; set; }
        int iGSPositionerAirConnectionID { get; set; }
        int iGSElectricalConnectionID { get; set; }
        int iGSPositionerAirsetID { get; set; }
        int iGSPositionerAirsetGaugeID { get; set; }
        int iGSGaugeInternalsID { get; set; }
        int iGSRangeID { get; set; }
        int iGSDiagnosticsID { get; set; }
        int iGSPneumaticsID { get; set; }
        int iGSControllerID { get; set; }
        /// <summary>
        /// Has no unprefixed partner; the unprefixed block has only iIntegratedMagnetID, which
        /// pairs with iGSIntegratedMagnetID.
        /// </summary>
        int iGSMagnetID { get; set; }
        int iGSInternalMatlID { get; set; }
        int iGSPositionerCaseMatlID { get; set; }
        int iGSDoubleActingID { get; set; }
        int iGSLightningProtectionID { get; set; }
        int iGSEpoxyCoatingID { get; set; }
        int iGSFirmwareID { get; set; }
        int iGSTightShutOffID { get; set; }
        int iGSPositionerCoverMatlID { get; set; }
        int iGSSunshadeID { get; set; }
        int iGSOffshoreServiceID { get; set; }
        int iGSTropicalizationID { get; set; }
        int iGSRemoteMountID { get; set; }
        int iGSMountingKitID { get; set; }
        int iGSPositionerGaugeID { get; set; }
        int iGSIntegratedMagnetID { get; set; }
        int iGSPositionerAgencyID { get; set; }
        int iGSPositionerApprovalID { get; set; }
        int iGSApprovalDescriptionID { get; set; }
        int iGSApprovalNoteID { get; set; }
        int iGSEnclosureRatingID { get; set; }
        int iGSPositionerSwitchID { get; set; }


        //Quick Sizing result
        int iPipeSizeOp { get; set; }
        /// <summary>
        /// These results are settable like the inputs, so nothing here stops a caller from writing
        /// one or reading it before any sizing has set it.
        /// </summary>
        double dMaxDPbar { get; set; }

        /// <summary>
        /// The only method, and it returns the concrete Configuration class rather than
        /// IConfiguration, so every implementer depends on that type; whether the result shares
        /// state with the original depends on that class.
        /// </summary>
        Configuration Clone();
    }
}
