// Stand-in for two types of outside libraries whose objects Module1 only stores in slots and
// hands back: the irrigation scheme and the units library's value interface. Neither has
// members, since Module1 calls none.

namespace DHI.Irrigation
{
    internal class Scheme { }
}

namespace DHI.Generic.MikeZero
{
    internal interface IEUMValue { }
}
