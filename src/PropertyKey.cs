/*
 * Names fifteen property kinds; with no explicit values, members number from 0 for Type up to 14
 * for IcuIcw.
 */
using System;

namespace SG2008
{
    public enum PropertyKey
    {
        Type,
        RangesOfApplications,
        Typology,
        Producer,
        Series,
        Frame,
        PerformanceLevel,
        TripUnit,
        DedicatedMeasuringUnit,
        DedicatedCommunicationUnit,
        TripUnitFunctions,
        MeasuringUnit,
        CommunicationUnit,
        Iu,
        IcuIcw
    }
}
