using System.Collections.Generic;

namespace Lua_Remote_Debugger
{
    /// <summary>
    /// Conditions by their 0-based slot; the protocol's index n is slot n - 1. Deleted slots hold
    /// null. ConditionMaxIdx is the last slot, -1 while there is none.
    /// </summary>
    public static class Watch
    {
        public static List<Condition> Conditions = new List<Condition>();
        public static int ConditionMaxIdx = -1;
    }
}
