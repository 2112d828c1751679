// The engine's native classes that Module1 reaches through pointers. A class that derives from
// another begins with its base part, since Module1 casts one pointer to the other; fields are
// only those that Module1's members read or write.

internal struct CMbBaseObject
{
    /// <summary>The simulation start time, set when the object is initialised.</summary>
    internal ATL.COleDateTime simulationStart;
}

internal struct CMbWQParamData
{
    internal CMbBaseObject baseObject;
}

internal struct CMbWQParamLocation { }

internal struct CMbWQModel
{
    /// <summary>
    /// Numbered as the codes that ToSpatialVariation reads: 2 linear, 3 stepwise.
    /// </summary>
    internal enum eSpatialVariation
    {
        eNone = 1,
        eLinear,
        eStepwise
    }
}

internal unsafe struct CMbBaseElement
{
    /// <summary>The element's water-quality parameter location.</summary>
    internal CMbWQParamLocation* paramLocation;
}

internal unsafe struct CMbLakeReservoirNode
{
    internal CMbBaseElement baseElement;

    /// <summary>
    /// The level–volume table: levelCount levels in rising order and the volume at each.
    /// </summary>
    internal int levelCount;

    internal double* levels;

    internal double* volumes;
}

internal struct CMbBaseNode { }

internal struct CMbRiverNode { }

internal struct CMbRuleCurveReservoirNode { }

internal struct CMbAllocationPoolReservoirNode { }

internal struct CMbWaterUserNode { }

internal struct CMbSettings { }

internal struct CMbFastLookupTable { }

internal struct CMbRule { }

internal struct CMbEngine { }

internal struct CMbOutputItemDefs
{
    internal struct ItemDef { }
}

internal struct CMIKEBASIN { }

internal struct MbGlobalPrioritySourceInfo { }

internal struct MbTimeStepConvergence { }

namespace h.Progress
{
    internal enum State { }
}
