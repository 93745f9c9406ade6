/*
 * Named group of manual parameters; only the list reference is fixed.
 */
using System.Collections.Generic;

namespace s_center2.u_connectXpress
{
    public class AtManualTypeGroup
    {
        public string Name { get; set; }

        public List<AtManualParameter> Parameters { get; } = new List<AtManualParameter>();
    }
}
