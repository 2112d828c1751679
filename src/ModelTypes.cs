// The managed model types that the native slots hold. Module1 only stores, casts and returns
// them, so they carry no members here.

namespace DHI.MikeBasin.Common
{
    /// <summary>
    /// PriorityType has no named members, so a value is just its int. The tests store
    /// (PriorityType)3 and read 3 back.
    /// </summary>
    internal enum PriorityType { }

    /// <summary>
    /// ObjectTypes is also memberless. The tests box (ObjectTypes)1 into a record slot.
    /// </summary>
    internal enum ObjectTypes { }

    internal enum RuleTypes { }

    internal enum ReachResidenceTimeCalcTypes { }

    internal enum WaterUserGWUseTypes { }

    internal enum WaterLevelMethods { }

    internal enum OptimizationModes { }

    internal enum WqSimulationModes { }

    internal enum TriStateBoolean { }
}

namespace DHI.MikeBasin.Data
{
    internal interface IProblemReport { }

    /// <summary>
    /// Because ProblemReport implements the empty interface, any ProblemReport can go where an
    /// IProblemReport is taken.
    /// </summary>
    internal class ProblemReport : IProblemReport { }

    internal interface IMbProgressForm { }

    internal interface IResultsGroupDefinition { }

    internal class Item { }
}

namespace DHI.MikeBasin.MBMHydroAdapter
{
    internal class MbRuleDefs { }

    internal class MBBaseObject { }

    internal class MBCatchment { }

    internal class MBDataAccess { }

    internal class MBAllocationRule { }

    internal class MBSedimentFractions { }

    internal class MBWaterUser { }

    internal class MBWQParamData { }

    internal class MBWQParamLocation { }

    internal class MBSimulation { }

    internal class MBRiverNode { }

    internal class MBIrrigationUser { }

    internal class MBHydropower { }

    internal class MBReservoir { }

    internal class MBReach { }

    internal class MBExternalUpdater { }
}
