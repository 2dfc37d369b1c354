/*
 * Attribute holding a lower bound for a float field, such as Threshold.
 */
using UnityEngine;

namespace Smaa
{
    public sealed class MinAttribute : PropertyAttribute
    {
        public readonly float min;

        public MinAttribute(float min)
        {
            this.min = min;
        }
    }
}
