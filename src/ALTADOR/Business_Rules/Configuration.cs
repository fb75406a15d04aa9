/*
 * Holds one configuration record as a flat set of public fields: integer option IDs, a few doubles
 * and bools, description strings, and an optional database connection. Each IConfiguration
 * property is implemented explicitly and reads or writes exactly one backing field, with no checks
 * and no side effects. Callers going through the interface and callers using the public fields
 * therefore share the same storage. The constructor gives most valve, material and actuator fields
 * the value -9999 and leaves every other field at its language default. Clone returns a shallow
 * copy for callers that need an independent record.
 */
using System;
using System.Data.Common;

namespace ALTADOR
{
    /// <summary>
    /// The attribute opts every instance field into runtime serialization, including the private
    /// _connection and disposed fields, because none of them carries [NonSerialized]. A field added
    /// to this class automatically becomes part of the serialized form; the properties hold no
    /// state of their own and add nothing to it.
    /// </summary>
    [Serializable]
    public class Configuration : IConfiguration
    {
        #region IConfiguration Members

        /// <summary>
        /// An explicit interface implementation, so this property is reachable only through an
        /// IConfiguration reference. A variable typed as Configuration must use the public field
        /// instead. Both routes touch the same field, so a value written one way reads back the
        /// other way. Every property in this region follows the same shape: a getter and setter
        /// over one field, with no validation. Any int passes straight through, including the
        /// constructor's -9999.
        /// </summary>
        int IConfiguration.iLanguageID
        {
            get { return iLanguageID; }
            set { iLanguageID = value; }
        }

        /// <summary>
        /// The constructor sets this to false, the same as the bool default. Bools therefore have
        /// no separate starting value like the -9999 given to most IDs, and a fresh object's false
        /// looks the same as a false written later.
        /// </summary>
        bool IConfiguration.bIsValvFast
        {
            get { return bIsValvFast; }
            set { bIsValvFast = value; }
        }

        /// <summary>
        /// Stored as a double. The constructor's int literal -9999 converts exactly to -9999.0, so
        /// comparing against -9999 on an untouched object is an exact match. The setter has no
        /// range check and accepts any double, NaN included.
        /// </summary>
        double IConfiguration.dMinTempF
        {
            get { return dMinTempF; }
            set { dMinTempF = value; }
        }

        /// <summary>
        /// Paired with dMinTempF, but the two are stored separately. Both start at -9999.0, so on a
        /// new object they are equal and do not yet form a minimum-below-maximum pair. Nothing here
        /// keeps them ordered when either is set.
        /// </summary>
        double IConfiguration.dMaxTempF
        {
            get { return dMaxTempF; }
            set { dMaxTempF = value; }
        }

        /// <summary>
        /// The getter returns whatever the field holds, -9999 on a new object. Setting it does not
        /// touch any other field, because no property in this region writes more than one field.
        /// </summary>
        int IConfiguration.iUOMFlowRateID
        {
            get { return iUOMFlowRateID; }
            set { iUOMFlowRateID = value; }
        }

        int IConfiguration.iApplicationTypeID
        {
            get { return iApplicationTypeID; }
            set { iApplicationTypeID = value; }
        }

        /// <summary>
        /// iValveTypeID, iValveModelID, iValveSizeID and the inlet and outlet size IDs below are
        /// five independent fields. Changing one leaves the other four exactly as they were, so any
        /// dependency between them has to be kept by the caller.
        /// </summary>
        int IConfiguration.iValveTypeID
        {
            get { return iValveTypeID; }
            set { iValveTypeID = value; }
        }

        int IConfiguration.iValveModelID
        {
            get { return iValveModelID; }
            set { iValveModelID = value; }
        }

        int IConfiguration.iValveSizeID
        {
            get { return iValveSizeID; }
            set { iValveSizeID = value; }
        }

        /// <summary>
        /// Kept apart from iValveSizeID and iValveOutletSizeID. All three start at -9999, and a
        /// value written to one is never copied to the others.
        /// </summary>
        int IConfiguration.iValveInletSizeID
        {
            get { return iValveInletSizeID; }
            set { iValveInletSizeID = value; }
        }

        int IConfiguration.iValveOutletSizeID
        {
            get { return iValveOutletSizeID; }
            set { iValveOutletSizeID = value; }
        }

        int IConfiguration.iConstructionID
        {
            get { return iConstructionID; }
            set { iConstructionID = value; }
        }

        /// <summary>
        /// iRatingID is an int ID, while the rating behind dMinReqdRating lives in the double field
        /// dRating. The two are separate fields, and neither is derived from the other here.
        /// </summary>
        int IConfiguration.iRatingSystemID
        {
            get { return iRatingSystemID; }
            set { iRatingSystemID = value; }
        }

        int IConfiguration.iRatingID
        {
            get { return iRatingID; }
            set { iRatingID = value; }
        }

        int IConfiguration.iValveBodyMatlID
        {
            get { return iValveBodyMatlID; }
            set { iValveBodyMatlID = value; }
        }

        int IConfiguration.iEndConnID
        {
            get { return iEndConnID; }
            set { iEndConnID = value; }
        }

        /// <summary>
        /// The ID here and the sBonnetType string further down are stored independently. The
        /// constructor sets this ID to -9999 but leaves the string null, so a new object has a
        /// number with no matching text until a caller writes both.
        /// </summary>
        int IConfiguration.iBonnetTypeID
        {
            get { return iBonnetTypeID; }
            set { iBonnetTypeID = value; }
        }

        int IConfiguration.iBellowsMatlID
        {
            get { return iBellowsMatlID; }
            set { iBellowsMatlID = value; }
        }

        int IConfiguration.iLubeHoleID
        {
            get { return iLubeHoleID; }
            set { iLubeHoleID = value; }
        }

        int IConfiguration.iLubeGreaseID
        {
            get { return iLubeGreaseID; }
            set { iLubeGreaseID = value; }
        }

        int IConfiguration.iPackingMatlID
        {
            get { return iPackingMatlID; }
            set { iPackingMatlID = value; }
        }

        int IConfiguration.iTrimTypeID
        {
            get { return iTrimTypeID; }
            set { iTrimTypeID = value; }
        }

        int IConfiguration.iPlugTypeID
        {
            get { return iPlugTypeID; }
            set { iPlugTypeID = value; }
        }

        int IConfiguration.iFlowDirectionID
        {
            get { return iFlowDirectionID; }
            set { iFlowDirectionID = value; }
        }

        int IConfiguration.iLeakageClassID
        {
            get { return iLeakageClassID; }
            set { iLeakageClassID = value; }
        }

        int IConfiguration.iSeatRingTypeID
        {
            get { return iSeatRingTypeID; }
            set { iSeatRingTypeID = value; }
        }

        /// <summary>
        /// A double rather than an ID, starting at -9999.0. It has no link to iRatedCvID: changing
        /// one never updates the other.
        /// </summary>
        double IConfiguration.dMinReqdCv
        {
            get { return dMinReqdCv; }
            set { dMinReqdCv = value; }
        }

        /// <summary>
        /// The same split applies here as for the bonnet: iStemMatlID starts at -9999, while its
        /// text counterpart sStemMatl stays null until set.
        /// </summary>
        int IConfiguration.iStemMatlID
        {
            get { return iStemMatlID; }
            set { iStemMatlID = value; }
        }

        int IConfiguration.iPlugMatlID
        {
            get { return iPlugMatlID; }
            set { iPlugMatlID = value; }
        }

        int IConfiguration.iSeatMatlID
        {
            get { return iSeatMatlID; }
            set { iSeatMatlID = value; }
        }

        /// <summary>
        /// The inlet and outlet pipe size and schedule IDs are four separate fields, all starting
        /// at -9999. None of them is linked to the valve inlet and outlet size IDs above.
        /// </summary>
        int IConfiguration.iInletPipeSizeID
        {
            get { return iInletPipeSizeID; }
            set { iInletPipeSizeID = value; }
        }

        int IConfiguration.iInletPipeScheduleID
        {
            get { return iInletPipeScheduleID; }
            set { iInletPipeScheduleID = value; }
        }

        int IConfiguration.iOutletPipeSizeID
        {
            get { return iOutletPipeSizeID; }
            set { iOutletPipeSizeID = value; }
        }

        int IConfiguration.iOutletPipeScheduleID
        {
            get { return iOutletPipeScheduleID; }
            set { iOutletPipeScheduleID = value; }
        }

        /// <summary>
        /// Separate from iFluidListTypeID further down. Both start at -9999, and each is read and
        /// written on its own.
        /// </summary>
        int IConfiguration.iFluidTypeID
        {
            get { return iFluidTypeID; }
            set { iFluidTypeID = value; }
        }

        /// <summary>
        /// A double that starts at -9999.0 and is returned unchanged. The class never applies it to
        /// dMinReqdCv or to any other field.
        /// </summary>
        double IConfiguration.dMaxCvFactor
        {
            get { return dMaxCvFactor; }
            set { dMaxCvFactor = value; }
        }

        /// <summary>
        /// The interface name differs from its backing field: this property reads and writes
        /// dRating, not a field called dMinReqdRating. Code that works on the public fields
        /// directly has to use dRating to see the value set here. A new object returns -9999.0.
        /// </summary>
        double IConfiguration.dMinReqdRating
        {
            get { return dRating; }
            set { dRating = value; }
        }

        /// <summary>
        /// Starts false, set both by the field default and by the constructor. Like the other
        /// bools, it has no distinct starting marker.
        /// </summary>
        bool IConfiguration.bIsNace
        {
            get { return bIsNace; }
            set { bIsNace = value; }
        }

        /// <summary>
        /// An int ID that starts at -9999. It is unrelated to the double dMinReqdCv, and setting
        /// one never changes the other.
        /// </summary>
        int IConfiguration.iRatedCvID
        {
            get { return iRatedCvID; }
            set { iRatedCvID = value; }
        }

        int IConfiguration.iGenBodyMatlID
        {
            get { return iGenBodyMatlID; }
            set { iGenBodyMatlID = value; }
        }

        /// <summary>
        /// Although it reads like a count, it starts at -9999 like the IDs. Arithmetic on an
        /// untouched object gives negative results: for example, iNumOfStages * 2 evaluates to
        /// -19998.
        /// </summary>
        int IConfiguration.iNumOfStages
        {
            get { return iNumOfStages; }
            set { iNumOfStages = value; }
        }

        int IConfiguration.iTrimCharacteristicID
        {
            get { return iTrimCharacteristicID; }
            set { iTrimCharacteristicID = value; }
        }

        int IConfiguration.iFluidListTypeID
        {
            get { return iFluidListTypeID; }
            set { iFluidListTypeID = value; }
        }

        int IConfiguration.iFlowStateID
        {
            get { return iFlowStateID; }
            set { iFlowStateID = value; }
        }

        int IConfiguration.iPackingGroupID
        {
            get { return iPackingGroupID; }
            set { iPackingGroupID = value; }
        }

        /// <summary>
        /// The only GS-prefixed field the constructor sets, to -9999. Every other GS field,
        /// including iGSLeakageClassPrefID just below, starts at 0.
        /// </summary>
        int IConfiguration.iGSGenEndConnID
        {
            get { return iGSGenEndConnID; }
            set { iGSGenEndConnID = value; }
        }

        /// <summary>
        /// Never assigned in the constructor, so a new object returns 0 here rather than the -9999
        /// its neighbour iGSGenEndConnID returns.
        /// </summary>
        int IConfiguration.iGSLeakageClassPrefID
        {
            get { return iGSLeakageClassPrefID; }
            set { iGSLeakageClassPrefID = value; }
        }

        /// <summary>
        /// The string properties return null on a new object, because the constructor assigns none
        /// of them. The setter stores null or empty text unchanged.
        /// </summary>
        string IConfiguration.sBonnetType
        {
            get { return sBonnetType; }
            set { sBonnetType = value; }
        }

        string IConfiguration.sBellowsMatl
        {
            get { return sBellowsMatl; }
            set { sBellowsMatl = value; }
        }

        string IConfiguration.sPackingMatl
        {
            get { return sPackingMatl; }
            set { sPackingMatl = value; }
        }

        string IConfiguration.sPlugType
        {
            get { return sPlugType; }
            set { sPlugType = value; }
        }

        /// <summary>
        /// Independent of iLeakageClassID. Writing text here leaves the ID at whatever it held,
        /// -9999 on a new object, and the reverse is also true.
        /// </summary>
        string IConfiguration.sLeakageClass
        {
            get { return sLeakageClass; }
            set { sLeakageClass = value; }
        }

        string IConfiguration.sSeatRingType
        {
            get { return sSeatRingType; }
            set { sSeatRingType = value; }
        }

        string IConfiguration.sStemMatl
        {
            get { return sStemMatl; }
            set { sStemMatl = value; }
        }

        string IConfiguration.sPlugMatl
        {
            get { return sPlugMatl; }
            set { sPlugMatl = value; }
        }

        string IConfiguration.sSeatMatl
        {
            get { return sSeatMatl; }
            set { sSeatMatl = value; }
        }

        /// <summary>
        /// From iBackupRingMatlID through iWiperSpringMatlID, every material ID in this run is
        /// given -9999 by the constructor, iCageMatlID included. Each property maps to exactly one
        /// of those fields.
        /// </summary>
        int IConfiguration.iBackupRingMatlID
        {
            get { return iBackupRingMatlID; }
            set { iBackupRingMatlID = value; }
        }

        int IConfiguration.iBalanceSealMatlID
        {
            get { return iBalanceSealMatlID; }
            set { iBalanceSealMatlID = value; }
        }

        int IConfiguration.iBodyGasketMatlID
        {
            get { return iBodyGasketMatlID; }
            set { iBodyGasketMatlID = value; }
        }

        /// <summary>
        /// Like sBonnetType, the text sBodyNutMatl is a separate field. The ID here starts at -9999
        /// while that string starts at null.
        /// </summary>
        int IConfiguration.iBodyNutMatlID
        {
            get { return iBodyNutMatlID; }
            set { iBodyNutMatlID = value; }
        }

        int IConfiguration.iBodyStudMatlID
        {
            get { return iBodyStudMatlID; }
            set { iBodyStudMatlID = value; }
        }

        int IConfiguration.iBonnetFlangeMatlID
        {
            get { return iBonnetFlangeMatlID; }
            set { iBonnetFlangeMatlID = value; }
        }

        int IConfiguration.iBonnetMatlID
        {
            get { return iBonnetMatlID; }
            set { iBonnetMatlID = value; }
        }

        int IConfiguration.iBushingMatlID
        {
            get { return iBushingMatlID; }
            set { iBushingMatlID = value; }
        }

        /// <summary>
        /// This field is set to -9999 in the constructor next to iPipeSizeOp, not with the other
        /// material IDs, so it starts at -9999 like the rest of this run.
        /// </summary>
        int IConfiguration.iCageMatlID
        {
            get { return iCageMatlID; }
            set { iCageMatlID = value; }
        }

        int IConfiguration.iDiskSpringMatlID
        {
            get { return iDiskSpringMatlID; }
            set { iDiskSpringMatlID = value; }
        }

        int IConfiguration.iEndFlangeMatlID
        {
            get { return iEndFlangeMatlID; }
            set { iEndFlangeMatlID = value; }
        }

        int IConfiguration.iFlangeScrewMatlID
        {
            get { return iFlangeScrewMatlID; }
            set { iFlangeScrewMatlID = value; }
        }

        int IConfiguration.iFlatConSpringMatlID
        {
            get { return iFlatConSpringMatlID; }
            set { iFlatConSpringMatlID = value; }
        }

        int IConfiguration.iMetalSealMatlID
        {
            get { return iMetalSealMatlID; }
            set { iMetalSealMatlID = value; }
        }

        int IConfiguration.iMetalSeatGasketMatlID
        {
            get { return iMetalSeatGasketMatlID; }
            set { iMetalSeatGasketMatlID = value; }
        }

        int IConfiguration.iPackingBoxRingMatlID
        {
            get { return iPackingBoxRingMatlID; }
            set { iPackingBoxRingMatlID = value; }
        }

        int IConfiguration.iPackingFlangeMatlID
        {
            get { return iPackingFlangeMatlID; }
            set { iPackingFlangeMatlID = value; }
        }

        int IConfiguration.iPackingFlangeNutMatlID
        {
            get { return iPackingFlangeNutMatlID; }
            set { iPackingFlangeNutMatlID = value; }
        }

        int IConfiguration.iPackingFlangeStudMatlID
        {
            get { return iPackingFlangeStudMatlID; }
            set { iPackingFlangeStudMatlID = value; }
        }

        int IConfiguration.iPackingFollowerMatlID
        {
            get { return iPackingFollowerMatlID; }
            set { iPackingFollowerMatlID = value; }
        }

        int IConfiguration.iPackingOringMatlID
        {
            get { return iPackingOringMatlID; }
            set { iPackingOringMatlID = value; }
        }

        int IConfiguration.iPackingSpacerMatlID
        {
            get { return iPackingSpacerMatlID; }
            set { iPackingSpacerMatlID = value; }
        }

        int IConfiguration.iPinMatlID
        {
            get { return iPinMatlID; }
            set { iPinMatlID = value; }
        }

        int IConfiguration.iPinShaftGasketMatlID
        {
            get { return iPinShaftGasketMatlID; }
            set { iPinShaftGasketMatlID = value; }
        }

        int IConfiguration.iPinShaftMatlID
        {
            get { return iPinShaftMatlID; }
            set { iPinShaftMatlID = value; }
        }

        int IConfiguration.iRadialSealMatlID
        {
            get { return iRadialSealMatlID; }
            set { iRadialSealMatlID = value; }
        }

        int IConfiguration.iRetainerScrewMatlID
        {
            get { return iRetainerScrewMatlID; }
            set { iRetainerScrewMatlID = value; }
        }

        int IConfiguration.iRetainerWasherMatlID
        {
            get { return iRetainerWasherMatlID; }
            set { iRetainerWasherMatlID = value; }
        }

        int IConfiguration.iRetainingRingMatlID
        {
            get { return iRetainingRingMatlID; }
            set { iRetainingRingMatlID = value; }
        }

        int IConfiguration.iSafetyPinMatlID
        {
            get { return iSafetyPinMatlID; }
            set { iSafetyPinMatlID = value; }
        }

        int IConfiguration.iSealRetainerMatlID
        {
            get { return iSealRetainerMatlID; }
            set { iSealRetainerMatlID = value; }
        }

        int IConfiguration.iSeatSupportRingMatlID
        {
            get { return iSeatSupportRingMatlID; }
            set { iSeatSupportRingMatlID = value; }
        }

        int IConfiguration.iSpacerTubeMatlID
        {
            get { return iSpacerTubeMatlID; }
            set { iSpacerTubeMatlID = value; }
        }

        int IConfiguration.iSeatRingGasketMatlID
        {
            get { return iSeatRingGasketMatlID; }
            set { iSeatRingGasketMatlID = value; }
        }

        int IConfiguration.iStackMatlID
        {
            get { return iStackMatlID; }
            set { iStackMatlID = value; }
        }

        int IConfiguration.iWaveSpringMatlID
        {
            get { return iWaveSpringMatlID; }
            set { iWaveSpringMatlID = value; }
        }

        int IConfiguration.iWiperSpringMatlID
        {
            get { return iWiperSpringMatlID; }
            set { iWiperSpringMatlID = value; }
        }

        /// <summary>
        /// The six strings sBodyNutMatl, sBodyStudMatl, sPackingOringMatl, sBonnetMatl,
        /// sBushingMatl and sCageMatl are never assigned in the constructor. Each returns null
        /// until a caller sets it.
        /// </summary>
        string IConfiguration.sBodyNutMatl
        {
            get { return sBodyNutMatl; }
            set { sBodyNutMatl = value; }
        }

        string IConfiguration.sBodyStudMatl
        {
            get { return sBodyStudMatl; }
            set { sBodyStudMatl = value; }
        }

        string IConfiguration.sPackingOringMatl
        {
            get { return sPackingOringMatl; }
            set { sPackingOringMatl = value; }
        }

        string IConfiguration.sBonnetMatl
        {
            get { return sBonnetMatl; }
            set { sBonnetMatl = value; }
        }

        string IConfiguration.sBushingMatl
        {
            get { return sBushingMatl; }
            set { sBushingMatl = value; }
        }

        string IConfiguration.sCageMatl
        {
            get { return sCageMatl; }
            set { sCageMatl = value; }
        }

        /// <summary>
        /// All seventeen actuator IDs, from iActuatorAdjustableOptionID to iActuatorYokeMatlID,
        /// start at -9999 from the constructor's actuator section.
        /// </summary>
        int IConfiguration.iActuatorAdjustableOptionID
        {
            get { return iActuatorAdjustableOptionID; }
            set { iActuatorAdjustableOptionID = value; }
        }

        int IConfiguration.iActuatorAirActionID
        {
            get { return iActuatorAirActionID; }
            set { iActuatorAirActionID = value; }
        }

        int IConfiguration.iActuatorCylinderTubeMatlID
        {
            get { return iActuatorCylinderTubeMatlID; }
            set { iActuatorCylinderTubeMatlID = value; }
        }

        int IConfiguration.iActuatorDiaphragmMatlID
        {
            get { return iActuatorDiaphragmMatlID; }
            set { iActuatorDiaphragmMatlID = value; }
        }

        int IConfiguration.iActuatorFailPositionID
        {
            get { return iActuatorFailPositionID; }
            set { iActuatorFailPositionID = value; }
        }

        int IConfiguration.iActuatorHandwheelID
        {
            get { return iActuatorHandwheelID; }
            set { iActuatorHandwheelID = value; }
        }

        int IConfiguration.iActuatorLimitStopClosedID
        {
            get { return iActuatorLimitStopClosedID; }
            set { iActuatorLimitStopClosedID = value; }
        }

        int IConfiguration.iActuatorLimitStopOpenID
        {
            get { return iActuatorLimitStopOpenID; }
            set { iActuatorLimitStopOpenID = value; }
        }

        /// <summary>
        /// The actuator model and size IDs are separate fields. Setting a model leaves
        /// iActuatorSizeID unchanged, -9999 on a new object.
        /// </summary>
        int IConfiguration.iActuatorModelID
        {
            get { return iActuatorModelID; }
            set { iActuatorModelID = value; }
        }

        int IConfiguration.iActuatorMtgPositionID
        {
            get { return iActuatorMtgPositionID; }
            set { iActuatorMtgPositionID = value; }
        }

        int IConfiguration.iActuatorSizeID
        {
            get { return iActuatorSizeID; }
            set { iActuatorSizeID = value; }
        }

        int IConfiguration.iActuatorSpringRangeID
        {
            get { return iActuatorSpringRangeID; }
            set { iActuatorSpringRangeID = value; }
        }

        int IConfiguration.iActuatorTravelTimeOptionID
        {
            get { return iActuatorTravelTimeOptionID; }
            set { iActuatorTravelTimeOptionID = value; }
        }

        int IConfiguration.iActuatorTypeID
        {
            get { return iActuatorTypeID; }
            set { iActuatorTypeID = value; }
        }

        int IConfiguration.iActuatorVolumeTankMatlID
        {
            get { return iActuatorVolumeTankMatlID; }
            set { iActuatorVolumeTankMatlID = value; }
        }

        int IConfiguration.iActuatorVolumeTankSizeID
        {
            get { return iActuatorVolumeTankSizeID; }
            set { iActuatorVolumeTankSizeID = value; }
        }

        int IConfiguration.iActuatorYokeMatlID
        {
            get { return iActuatorYokeMatlID; }
            set { iActuatorYokeMatlID = value; }
        }

        /// <summary>
        /// None of the GS positioner fields from here through iGSPositionerSwitchID is assigned in
        /// the constructor. They all return 0, not -9999, on a new object.
        /// </summary>
        int IConfiguration.iGSMagnetID
        {
            get { return iGSMagnetID; }
            set { iGSMagnetID = value; }
        }

        int IConfiguration.iGSPositionerTypeID
        {
            get { return iGSPositionerTypeID; }
            set { iGSPositionerTypeID = value; }
        }

        int IConfiguration.iGSPositionerModelID
        {
            get { return iGSPositionerModelID; }
            set { iGSPositionerModelID = value; }
        }

        int IConfiguration.iGSPositionerMFGID
        {
            get { return iGSPositionerMFGID; }
            set { iGSPositionerMFGID = value; }
        }

        int IConfiguration.iGSDisplayOptionID
        {
            get { return iGSDisplayOptionID; }
            set { iGSDisplayOptionID = value; }
        }

        int IConfiguration.iGSInputSignalID
        {
            get { return iGSInputSignalID; }
            set { iGSInputSignalID = value; }
        }

        int IConfiguration.iGSPositionerActionID
        {
            get { return iGSPositionerActionID; }
            set { iGSPositionerActionID = value; }
        }

        int IConfiguration.iGSCamCharacteristicID
        {
            get { return iGSCamCharacteristicID; }
            set { iGSCamCharacteristicID = value; }
        }

        int IConfiguration.iGSPositionerAirConnectionID
        {
            get { return iGSPositionerAirConnectionID; }
            set { iGSPositionerAirConnectionID = value; }
        }

        /// <summary>
        /// Maps to iGSElectricalConnectionID. The similarly named public field iGSElectricalConnID
        /// is a different field with no property in this class, so writing one never changes the
        /// other.
        /// </summary>
        int IConfiguration.iGSElectricalConnectionID
        {
            get { return iGSElectricalConnectionID; }
            set { iGSElectricalConnectionID = value; }
        }

        int IConfiguration.iGSPositionerAirsetID
        {
            get { return iGSPositionerAirsetID; }
            set { iGSPositionerAirsetID = value; }
        }

        int IConfiguration.iGSPositionerAirsetGaugeID
        {
            get { return iGSPositionerAirsetGaugeID; }
            set { iGSPositionerAirsetGaugeID = value; }
        }

        int IConfiguration.iGSGaugeInternalsID
        {
            get { return iGSGaugeInternalsID; }
            set { iGSGaugeInternalsID = value; }
        }

        int IConfiguration.iGSRangeID
        {
            get { return iGSRangeID; }
            set { iGSRangeID = value; }
        }

        /// <summary>
        /// Maps to iGSDiagnosticsID. The public field iGSPositionerDiagnosticID is separate and has
        /// no property here, so the two can hold different values.
        /// </summary>
        int IConfiguration.iGSDiagnosticsID
        {
            get { return iGSDiagnosticsID; }
            set { iGSDiagnosticsID = value; }
        }

        int IConfiguration.iGSPneumaticsID
        {
            get { return iGSPneumaticsID; }
            set { iGSPneumaticsID = value; }
        }

        int IConfiguration.iGSControllerID
        {
            get { return iGSControllerID; }
            set { iGSControllerID = value; }
        }

        int IConfiguration.iGSInternalMatlID
        {
            get { return iGSInternalMatlID; }
            set { iGSInternalMatlID = value; }
        }

        int IConfiguration.iGSPositionerCaseMatlID
        {
            get { return iGSPositionerCaseMatlID; }
            set { iGSPositionerCaseMatlID = value; }
        }

        int IConfiguration.iGSDoubleActingID
        {
            get { return iGSDoubleActingID; }
            set { iGSDoubleActingID = value; }
        }

        int IConfiguration.iGSLightningProtectionID
        {
            get { return iGSLightningProtectionID; }
            set { iGSLightningProtectionID = value; }
        }

        int IConfiguration.iGSEpoxyCoatingID
        {
            get { return iGSEpoxyCoatingID; }
            set { iGSEpoxyCoatingID = value; }
        }

        int IConfiguration.iGSFirmwareID
        {
            get { return iGSFirmwareID; }
            set { iGSFirmwareID = value; }
        }

        int IConfiguration.iGSTightShutOffID
        {
            get { return iGSTightShutOffID; }
            set { iGSTightShutOffID = value; }
        }

        int IConfiguration.iGSPositionerCoverMatlID
        {
            get { return iGSPositionerCoverMatlID; }
            set { iGSPositionerCoverMatlID = value; }
        }

        int IConfiguration.iGSSunshadeID
        {
            get { return iGSSunshadeID; }
            set { iGSSunshadeID = value; }
        }

        int IConfiguration.iGSOffshoreServiceID
        {
            get { return iGSOffshoreServiceID; }
            set { iGSOffshoreServiceID = value; }
        }

        int IConfiguration.iGSTropicalizationID
        {
            get { return iGSTropicalizationID; }
            set { iGSTropicalizationID = value; }
        }

        int IConfiguration.iGSRemoteMountID
        {
            get { return iGSRemoteMountID; }
            set { iGSRemoteMountID = value; }
        }

        int IConfiguration.iGSMountingKitID
        {
            get { return iGSMountingKitID; }
            set { iGSMountingKitID = value; }
        }

        int IConfiguration.iGSPositionerGaugeID
        {
            get { return iGSPositionerGaugeID; }
            set { iGSPositionerGaugeID = value; }
        }

        int IConfiguration.iGSIntegratedMagnetID
        {
            get { return iGSIntegratedMagnetID; }
            set { iGSIntegratedMagnetID = value; }
        }

        int IConfiguration.iGSPositionerAgencyID
        {
            get { return iGSPositionerAgencyID; }
            set { iGSPositionerAgencyID = value; }
        }

        int IConfiguration.iGSPositionerApprovalID
        {
            get { return iGSPositionerApprovalID; }
            set { iGSPositionerApprovalID = value; }
        }

        /// <summary>
        /// Maps to iGSApprovalDescriptionID, not to the public field iGSPositionerApprovalDescID.
        /// That field has no property in this class, so values written through this property never
        /// appear in it.
        /// </summary>
        int IConfiguration.iGSApprovalDescriptionID
        {
            get { return iGSApprovalDescriptionID; }
            set { iGSApprovalDescriptionID = value; }
        }

        int IConfiguration.iGSApprovalNoteID
        {
            get { return iGSApprovalNoteID; }
            set { iGSApprovalNoteID = value; }
        }

        int IConfiguration.iGSEnclosureRatingID
        {
            get { return iGSEnclosureRatingID; }
            set { iGSEnclosureRatingID = value; }
        }

        int IConfiguration.iGSPositionerSwitchID
        {
            get { return iGSPositionerSwitchID; }
            set { iGSPositionerSwitchID = value; }
        }

        /// <summary>
        /// The positioner fields without the GS prefix form a parallel set, independent of their GS
        /// counterparts, and they also start at 0. For example, setting iPositionerTypeID to 3
        /// leaves iGSPositionerTypeID at whatever it held, 0 on a new object.
        /// </summary>
        int IConfiguration.iPositionerTypeID
        {
            get { return iPositionerTypeID; }
            set { iPositionerTypeID = value; }
        }

        int IConfiguration.iPositionerModelID
        {
            get { return iPositionerModelID; }
            set { iPositionerModelID = value; }
        }

        int IConfiguration.iPositionerMFGID
        {
            get { return iPositionerMFGID; }
            set { iPositionerMFGID = value; }
        }

        int IConfiguration.iDisplayOptionID
        {
            get { return iDisplayOptionID; }
            set { iDisplayOptionID = value; }
        }

        int IConfiguration.iInputSignalID
        {
            get { return iInputSignalID; }
            set { iInputSignalID = value; }
        }

        int IConfiguration.iPositionerActionID
        {
            get { return iPositionerActionID; }
            set { iPositionerActionID = value; }
        }

        int IConfiguration.iCamCharacteristicID
        {
            get { return iCamCharacteristicID; }
            set { iCamCharacteristicID = value; }
        }

        int IConfiguration.iPositionerAirConnectionID
        {
            get { return iPositionerAirConnectionID; }
            set { iPositionerAirConnectionID = value; }
        }

        int IConfiguration.iElectricalConnectionID
        {
            get { return iElectricalConnectionID; }
            set { iElectricalConnectionID = value; }
        }

        int IConfiguration.iPositionerAirsetID
        {
            get { return iPositionerAirsetID; }
            set { iPositionerAirsetID = value; }
        }

        int IConfiguration.iPositionerAirsetGaugeID
        {
            get { return iPositionerAirsetGaugeID; }
            set { iPositionerAirsetGaugeID = value; }
        }

        int IConfiguration.iGaugeInternalsID
        {
            get { return iGaugeInternalsID; }
            set { iGaugeInternalsID = value; }
        }

        int IConfiguration.iRangeID
        {
            get { return iRangeID; }
            set { iRangeID = value; }
        }

        int IConfiguration.iDiagnosticsID
        {
            get { return iDiagnosticsID; }
            set { iDiagnosticsID = value; }
        }

        int IConfiguration.iPneumaticsID
        {
            get { return iPneumaticsID; }
            set { iPneumaticsID = value; }
        }

        int IConfiguration.iControllerID
        {
            get { return iControllerID; }
            set { iControllerID = value; }
        }

        int IConfiguration.iInternalMatlID
        {
            get { return iInternalMatlID; }
            set { iInternalMatlID = value; }
        }

        int IConfiguration.iPositionerCaseMatlID
        {
            get { return iPositionerCaseMatlID; }
            set { iPositionerCaseMatlID = value; }
        }

        int IConfiguration.iDoubleActingID
        {
            get { return iDoubleActingID; }
            set { iDoubleActingID = value; }
        }

        int IConfiguration.iLightningProtectionID
        {
            get { return iLightningProtectionID; }
            set { iLightningProtectionID = value; }
        }

        int IConfiguration.iEpoxyCoatingID
        {
            get { return iEpoxyCoatingID; }
            set { iEpoxyCoatingID = value; }
        }

        int IConfiguration.iFirmwareID
        {
            get { return iFirmwareID; }
            set { iFirmwareID = value; }
        }

        int IConfiguration.iTightShutOffID
        {
            get { return iTightShutOffID; }
            set { iTightShutOffID = value; }
        }

        int IConfiguration.iPositionerCoverMatlID
        {
            get { return iPositionerCoverMatlID; }
            set { iPositionerCoverMatlID = value; }
        }

        int IConfiguration.iSunshadeID
        {
            get { return iSunshadeID; }
            set { iSunshadeID = value; }
        }

        int IConfiguration.iOffshoreServiceID
        {
            get { return iOffshoreServiceID; }
            set { iOffshoreServiceID = value; }
        }

        int IConfiguration.iTropicalizationID
        {
            get { return iTropicalizationID; }
            set { iTropicalizationID = value; }
        }

        int IConfiguration.iRemoteMountID
        {
            get { return iRemoteMountID; }
            set { iRemoteMountID = value; }
        }

        int IConfiguration.iMountingKitID
        {
            get { return iMountingKitID; }
            set { iMountingKitID = value; }
        }

        int IConfiguration.iPositionerGaugeID
        {
            get { return iPositionerGaugeID; }
            set { iPositionerGaugeID = value; }
        }

        int IConfiguration.iIntegratedMagnetID
        {
            get { return iIntegratedMagnetID; }
            set { iIntegratedMagnetID = value; }
        }

        int IConfiguration.iPositionerAgencyID
        {
            get { return iPositionerAgencyID; }
            set { iPositionerAgencyID = value; }
        }

        int IConfiguration.iPositionerApprovalID
        {
            get { return iPositionerApprovalID; }
            set { iPositionerApprovalID = value; }
        }

        int IConfiguration.iApprovalDescriptionID
        {
            get { return iApprovalDescriptionID; }
            set { iApprovalDescriptionID = value; }
        }

        int IConfiguration.iApprovalNoteID
        {
            get { return iApprovalNoteID; }
            set { iApprovalNoteID = value; }
        }

        int IConfiguration.iEnclosureRatingID
        {
            get { return iEnclosureRatingID; }
            set { iEnclosureRatingID = value; }
        }

        int IConfiguration.iPositionerSwitchID
        {
            get { return iPositionerSwitchID; }
            set { iPositionerSwitchID = value; }
        }

        /// <summary>
        /// The tubing, gauge scale and fitting IDs are not assigned in the constructor either, so
        /// each returns 0 until set.
        /// </summary>
        int IConfiguration.iTubingMatlID
        {
            get { return iTubingMatlID; }
            set { iTubingMatlID = value; }
        }

        int IConfiguration.iGaugeScaleID
        {
            get { return iGaugeScaleID; }
            set { iGaugeScaleID = value; }
        }

        int IConfiguration.iFittingTypeID
        {
            get { return iFittingTypeID; }
            set { iFittingTypeID = value; }
        }

        int IConfiguration.iFittingSizeID
        {
            get { return iFittingSizeID; }
            set { iFittingSizeID = value; }
        }

        /// <summary>
        /// Unlike almost all the other int IDs, this one starts at 0, not -9999: the constructor
        /// assigns 0 to it explicitly.
        /// </summary>
        int IConfiguration.iPipeSizeOp
        {
            get { return iPipeSizeOp; }
            set { iPipeSizeOp = value; }
        }

        /// <summary>
        /// Never assigned in the constructor, so a new object returns 0.0. It is the only double
        /// here that does not start at -9999.0.
        /// </summary>
        double IConfiguration.dMaxDPbar
        {
            get { return dMaxDPbar; }
            set { dMaxDPbar = value; }
        }

        #endregion

        /// <summary>
        /// A plain pass-through to _connection. It is null until a caller assigns a connection. The
        /// class never creates, opens, closes or disposes the connection; it only stores the
        /// reference.
        /// </summary>
        public DbConnection Connection
        {
            get { return this._connection; }
            set { this._connection = value; }
        }
        /// <summary>
        /// MemberwiseClone copies every field's value into a new object. The ints, doubles and
        /// bools become independent copies. The copy refers to the same DbConnection object as the
        /// original, so closing or disposing it through one affects the other. The shared strings
        /// cannot be changed in place, so reassigning a string on one copy leaves the other intact.
        /// </summary>
        public Configuration Clone()
        {
            return (Configuration)this.MemberwiseClone();
        }

        /// <summary>
        /// Backing field for Connection. No constructor assigns it, so it starts as null, and Clone
        /// copies the reference, not the connection.
        /// </summary>
        private DbConnection _connection;
        //ConfigurationData
        public int iLanguageID;
        /// <summary>
        /// These public fields are the same storage the explicit IConfiguration properties read and
        /// write. Assigning a field directly is equivalent to setting the property through the
        /// interface.
        /// </summary>
        public bool bIsValvFast;
        public double dMinTempF;
        public double dMaxTempF;
        public int iUOMFlowRateID;

        //ApplicationData
        public int iApplicationTypeID;

        //ValveSelectionData
        public int iValveTypeID;
        public int iValveModelID;
        public int iValveSizeID;
        public int iValveInletSizeID;
        public int iValveOutletSizeID;

        public int iConstructionID;
        public int iRatingSystemID;
        public int iRatingID;
        public int iValveBodyMatlID;
        public int iEndConnID;
        public int iBonnetTypeID;
        public int iBellowsMatlID;
        public int iLubeHoleID;
        public int iLubeGreaseID;
        public int iPackingMatlID;

        public int iTrimTypeID;
        public int iPlugTypeID;
        public int iFlowDirectionID;
        public int iLeakageClassID;
        public int iSeatRingTypeID;
        /// <summary>
        /// Holds the value behind the dMinReqdCv property and starts at -9999.0.
        /// </summary>
        public double dMinReqdCv;
        public int iStemMatlID;
        public int iPlugMatlID;
        public int iSeatMatlID;

        public int iInletPipeSizeID;
        public int iInletPipeScheduleID;
        public int iOutletPipeSizeID;
        public int iOutletPipeScheduleID;
        public int iFluidTypeID;
        public double dMaxCvFactor;
        /// <summary>
        /// Backing field for the dMinReqdRating property. The name differs, so direct field access
        /// must use dRating.
        /// </summary>
        public double dRating;
        public bool bIsNace;

        /// <summary>
        /// Starts at 0 from the constructor, unlike its -9999 neighbours.
        /// </summary>
        public int iPipeSizeOp;
        /// <summary>
        /// No property in this class maps to this field, so it is reachable only by direct field
        /// access. The constructor does not assign it, so it starts at 0.
        /// </summary>
        public int iStudBoltMatlID;
        public int iRatedCvID;
        public int iGenBodyMatlID;
        public int iNumOfStages;
        public int iTrimCharacteristicID;
        public int iFluidListTypeID;
        public int iFlowStateID;
        public int iPackingGroupID;
        public int iGSGenEndConnID;
        /// <summary>
        /// Not assigned in the constructor; it starts at 0.
        /// </summary>
        public int iGSLeakageClassPrefID;

        /// <summary>
        /// These nine description strings are never assigned in the constructor and start as null.
        /// </summary>
        public string sBonnetType;
        public string sBellowsMatl;
        public string sPackingMatl;
        public string sPlugType;
        public string sLeakageClass;
        public string sSeatRingType;
        public string sStemMatl;
        public string sPlugMatl;
        public string sSeatMatl;

        /// <summary>
        /// Every material ID in this run is given -9999 by the constructor.
        /// </summary>
        public int iBackupRingMatlID;
        public int iBalanceSealMatlID;
        public int iBodyGasketMatlID;
        public int iBodyNutMatlID;
        public int iBodyStudMatlID;
        public int iBonnetFlangeMatlID;
        public int iBonnetMatlID;
        public int iBushingMatlID;
        public int iCageMatlID;
        public int iDiskSpringMatlID;
        public int iEndFlangeMatlID;
        public int iFlangeScrewMatlID;
        public int iFlatConSpringMatlID;
        public int iMetalSealMatlID;
        public int iMetalSeatGasketMatlID;
        public int iPackingBoxRingMatlID;
        public int iPackingFlangeMatlID;
        public int iPackingFlangeNutMatlID;
        public int iPackingFlangeStudMatlID;
        public int iPackingFollowerMatlID;
        public int iPackingOringMatlID;
        public int iPackingSpacerMatlID;
        public int iPinMatlID;
        public int iPinShaftGasketMatlID;
        public int iPinShaftMatlID;
        public int iRadialSealMatlID;
        public int iRetainerScrewMatlID;
        public int iRetainerWasherMatlID;
        public int iRetainingRingMatlID;
        public int iSafetyPinMatlID;
        public int iSealRetainerMatlID;
        public int iSeatSupportRingMatlID;
        public int iSpacerTubeMatlID;
        public int iSeatRingGasketMatlID;
        public int iStackMatlID;
        public int iWaveSpringMatlID;
        public int iWiperSpringMatlID;

        /// <summary>
        /// These six strings start as null; the constructor does not assign them.
        /// </summary>
        public string sBonnetMatl;
        public string sBodyNutMatl;
        public string sBodyStudMatl;
        public string sPackingOringMatl;
        public string sBushingMatl;
        public string sCageMatl;

        /// <summary>
        /// All actuator IDs through iActuatorYokeMatlID start at -9999.
        /// </summary>
        public int iActuatorAdjustableOptionID;
        public int iActuatorAirActionID;
        public int iActuatorCylinderTubeMatlID;
        public int iActuatorDiaphragmMatlID;
        public int iActuatorFailPositionID;
        public int iActuatorHandwheelID;
        public int iActuatorLimitStopClosedID;
        public int iActuatorLimitStopOpenID;
        public int iActuatorModelID;
        public int iActuatorMtgPositionID;
        public int iActuatorSizeID;
        public int iActuatorSpringRangeID;
        public int iActuatorTravelTimeOptionID;
        public int iActuatorTypeID;
        public int iActuatorVolumeTankMatlID;
        public int iActuatorVolumeTankSizeID;
        public int iActuatorYokeMatlID;
        /// <summary>
        /// From here through iGSEnclosureRatingID, and on through iFittingSizeID, no field is
        /// assigned in the constructor, so each starts at 0.
        /// </summary>
        public int iGSMagnetID;
        public int iGSPositionerTypeID;
        public int iGSPositionerModelID;
        public int iGSPositionerMFGID;
        public int iGSDisplayOptionID;
        public int iGSInputSignalID;
        public int iGSPositionerActionID;
        public int iGSCamCharacteristicID;
        public int iGSPositionerAirConnectionID;
        public int iGSElectricalConnectionID;
        public int iGSPositionerAirsetID;
        public int iGSPositionerAirsetGaugeID;
        public int iGSGaugeInternalsID;
        public int iGSRangeID;
        public int iGSDiagnosticsID;
        public int iGSPneumaticsID;
        public int iGSControllerID;
        public int iGSInternalMatlID;
        public int iGSPositionerCaseMatlID;
        public int iGSDoubleActingID;
        public int iGSLightningProtectionID;
        public int iGSEpoxyCoatingID;
        public int iGSFirmwareID;
        public int iGSTightShutOffID;
        public int iGSPositionerCoverMatlID;
        public int iGSSunshadeID;
        public int iGSOffshoreServiceID;
        public int iGSPositionerSwitchID;
        public int iGSTropicalizationID;
        public int iGSRemoteMountID;
        public int iGSMountingKitID;
        public int iGSPositionerGaugeID;
        public int iGSIntegratedMagnetID;
        public int iGSPositionerAgencyID;
        public int iGSPositionerApprovalID;
        public int iGSApprovalDescriptionID;
        public int iGSApprovalNoteID;
        public int iGSEnclosureRatingID;
        /// <summary>
        /// The non-GS positioner set: same names without the prefix, stored separately, also
        /// starting at 0.
        /// </summary>
        public int iPositionerTypeID;
        public int iPositionerModelID;
        public int iPositionerMFGID;
        public int iDisplayOptionID;
        public int iInputSignalID;
        public int iPositionerActionID;
        public int iCamCharacteristicID;
        public int iPositionerAirConnectionID;
        public int iElectricalConnectionID;
        public int iPositionerAirsetID;
        public int iPositionerAirsetGaugeID;
        public int iGaugeInternalsID;
        public int iRangeID;
        public int iDiagnosticsID;
        public int iPneumaticsID;
        public int iControllerID;
        public int iInternalMatlID;
        public int iPositionerCaseMatlID;
        public int iDoubleActingID;
        public int iLightningProtectionID;
        public int iEpoxyCoatingID;
        public int iFirmwareID;
        public int iTightShutOffID;
        public int iPositionerCoverMatlID;
        public int iSunshadeID;
        public int iOffshoreServiceID;
        public int iTropicalizationID;
        public int iRemoteMountID;
        public int iMountingKitID;
        public int iPositionerGaugeID;
        public int iIntegratedMagnetID;
        public int iPositionerAgencyID;
        public int iPositionerApprovalID;
        public int iApprovalDescriptionID;
        public int iApprovalNoteID;
        public int iEnclosureRatingID;
        public int iPositionerSwitchID;
        /// <summary>
        /// The tubing, gauge scale and fitting IDs start at 0.
        /// </summary>
        public int iTubingMatlID;
        public int iGaugeScaleID;
        public int iFittingTypeID;
        public int iFittingSizeID;

        /// <summary>
        /// These three fields have no property in this class and are not assigned in the
        /// constructor. They start at 0 and are reached only by direct field access.
        /// </summary>
        public int iGSPositionerApprovalDescID;
        public int iGSPositionerDiagnosticID;
        public int iGSElectricalConnID;
        /// <summary>
        /// Backing field for the dMaxDPbar property; it starts at 0.0 because the constructor does
        /// not assign it.
        /// </summary>
        public double dMaxDPbar;

        private bool disposed = false;

        #region Constructor
        /// <summary>
        /// Sets the fields grouped under the configuration, application, valve selection, valve
        /// option, fluid and actuator comments. Ints and doubles get -9999, the two bools get
        /// false, and iPipeSizeOp gets 0. Every field not named in its body keeps its language
        /// default: 0 for ints, 0.0 for dMaxDPbar, null for the strings and _connection. A
        /// maintainer adding a field that should start at -9999 has to add it here explicitly.
        /// </summary>
        public Configuration()
        {
            //ConfigurationData
            this.iLanguageID = -9999;
            // Matches the bool default, so a new object starts false whether or not this line
            // runs.
            this.bIsValvFast = false;
            // The int literal -9999 converts to the double -9999.0 for the temperature fields, and
            // likewise later for dMinReqdCv, dMaxCvFactor and dRating.
            this.dMinTempF = -9999;
            this.dMaxTempF = -9999;
            this.iUOMFlowRateID = -9999;

            //ApplicationData
            this.iApplicationTypeID = -9999;

            //ValveSelectionData
            this.iValveTypeID = -9999;
            this.iValveModelID = -9999;
            this.iValveSizeID = -9999;
            this.iValveInletSizeID = -9999;
            this.iValveOutletSizeID = -9999;

            //ValveOptionData
            this.iConstructionID = -9999;
            this.iRatingSystemID = -9999;
            this.iRatingID = -9999;
            this.iValveBodyMatlID = -9999;
            this.iEndConnID = -9999;
            this.iBonnetTypeID = -9999;
            this.iBellowsMatlID = -9999;
            this.iLubeHoleID = -9999;
            this.iLubeGreaseID = -9999;
            this.iPackingMatlID = -9999;

            this.iTrimTypeID = -9999;
            this.iPlugTypeID = -9999;
            this.iFlowDirectionID = -9999;
            this.iLeakageClassID = -9999;
            this.iSeatRingTypeID = -9999;
            // A double field set in the middle of the int option IDs. It still receives -9999.0.
            this.dMinReqdCv = -9999;
            this.iStemMatlID = -9999;
            this.iPlugMatlID = -9999;
            this.iSeatMatlID = -9999;

            //FluidData
            this.iInletPipeSizeID = -9999;
            this.iInletPipeScheduleID = -9999;
            this.iOutletPipeSizeID = -9999;
            this.iOutletPipeScheduleID = -9999;
            this.iFluidTypeID = -9999;
            this.dMaxCvFactor = -9999;
            // dRating is the field behind dMinReqdRating, so a new object returns -9999.0 through
            // that property.
            this.dRating = -9999;
            this.bIsNace = false;

            // The one field in this body set to 0 rather than -9999.
            this.iPipeSizeOp = 0;
            // iCageMatlID is set here rather than with the material IDs below; its starting value
            // is -9999 all the same.
            this.iCageMatlID = -9999;
            this.iRatedCvID = -9999;
            this.iGenBodyMatlID = -9999;
            this.iNumOfStages = -9999;
            this.iTrimCharacteristicID = -9999;

            this.iFluidListTypeID = -9999;
            this.iFlowStateID = -9999;
            this.iPackingGroupID = -9999;
            // The only GS-prefixed field given -9999; the other GS fields keep 0.
            this.iGSGenEndConnID = -9999;

            // This block covers every material ID from backup ring to wiper spring, apart from
            // iCageMatlID, which was set above.
            this.iBackupRingMatlID = -9999;
            this.iBalanceSealMatlID = -9999;
            this.iBodyGasketMatlID = -9999;
            this.iBodyNutMatlID = -9999;
            this.iBodyStudMatlID = -9999;
            this.iBonnetFlangeMatlID = -9999;
            this.iBonnetMatlID = -9999;
            this.iBushingMatlID = -9999;

            this.iDiskSpringMatlID = -9999;
            this.iEndFlangeMatlID = -9999;
            this.iFlangeScrewMatlID = -9999;
            this.iFlatConSpringMatlID = -9999;
            this.iMetalSealMatlID = -9999;
            this.iMetalSeatGasketMatlID = -9999;
            this.iPackingBoxRingMatlID = -9999;
            this.iPackingFlangeMatlID = -9999;
            this.iPackingFlangeNutMatlID = -9999;
            this.iPackingFlangeStudMatlID = -9999;
            this.iPackingFollowerMatlID = -9999;
            this.iPackingOringMatlID = -9999;
            this.iPackingSpacerMatlID = -9999;
            this.iPinMatlID = -9999;
            this.iPinShaftGasketMatlID = -9999;
            this.iPinShaftMatlID = -9999;
            this.iRadialSealMatlID = -9999;
            this.iRetainerScrewMatlID = -9999;
            this.iRetainerWasherMatlID = -9999;

            this.iRetainingRingMatlID = -9999;
            this.iSafetyPinMatlID = -9999;
            this.iSealRetainerMatlID = -9999;
            this.iSeatSupportRingMatlID = -9999;
            this.iSpacerTubeMatlID = -9999;
            this.iSeatRingGasketMatlID = -9999;
            this.iStackMatlID = -9999;
            this.iWaveSpringMatlID = -9999;
            this.iWiperSpringMatlID = -9999;

            //ActuatorData
            this.iActuatorAdjustableOptionID = -9999;
            // The actuator IDs get -9999 here. The GS and non-GS positioner, tubing and fitting
            // IDs that follow in the field list are not assigned anywhere in this body.
            this.iActuatorAirActionID = -9999;
            this.iActuatorCylinderTubeMatlID = -9999;
            this.iActuatorDiaphragmMatlID = -9999;
            this.iActuatorFailPositionID = -9999;
            this.iActuatorHandwheelID = -9999;
            this.iActuatorLimitStopClosedID = -9999;
            this.iActuatorLimitStopOpenID = -9999;
            this.iActuatorModelID = -9999;
            this.iActuatorMtgPositionID = -9999;
            this.iActuatorSizeID = -9999;
            this.iActuatorSpringRangeID = -9999;
            this.iActuatorTravelTimeOptionID = -9999;
            this.iActuatorTypeID = -9999;
            this.iActuatorVolumeTankMatlID = -9999;
            this.iActuatorVolumeTankSizeID = -9999;
            this.iActuatorYokeMatlID = -9999;
            this.iPipeSizeOp = 0;
        }
        #endregion
    }
}
