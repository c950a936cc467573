using UnityEngine;

namespace Shark
{
    /// <summary>
    /// Small shared helpers: the combat power an attribute value adds (value times the
    /// attribute's Tab_AttrPowerBase ratio) and the distance of two points on the ground plane.
    /// </summary>
    public static class MyUtility
    {
        /// <summary>Combat power nValue of attribute nAttrId adds; 0 for an attribute without a ratio row.</summary>
        public static float CalcCombatPowerByAdd(this float fValue, int nAttrId)
        {
            Tab_AttrPowerBase power = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(nAttrId);
            return power != null ? fValue * power.Ratio : 0f;
        }

        public static float CalcCombatPowerByAdd(this int nValue, int nAttrId)
        {
            return CalcCombatPowerByAdd((float)nValue, nAttrId);
        }

        public static float CalcCombatPowerByAdd(this long nValue, int nAttrId)
        {
            return CalcCombatPowerByAdd((float)nValue, nAttrId);
        }

        /// <summary>Distance of a and b ignoring height.</summary>
        public static float GetDistance2D(Vector3 a, Vector3 b)
        {
            float dx = a.x - b.x;
            float dz = a.z - b.z;
            return Mathf.Sqrt(dx * dx + dz * dz);
        }
    }
}
