/*
 * Builds a fresh dictionary with every RoleLimitType mapped to zero, so indexing by any type finds
 * an entry.
 */
using System;
using System.Collections.Generic;

public class RoleLimit {
    public static Dictionary<RoleLimitType, int> C() {
        Dictionary<RoleLimitType, int> list = new Dictionary<RoleLimitType, int>();
        foreach (RoleLimitType item in Enum.GetValues(typeof(RoleLimitType))) {
            list.Add(item, 0);
        }
        return list;
    }
}
