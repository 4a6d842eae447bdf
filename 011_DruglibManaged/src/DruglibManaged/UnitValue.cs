/*
 * Pairs a number with a Unit and does arithmetic on them. mul copies this value's elements, folds
 * each element of the other value into a compatible one and drops any whose exponent reaches zero.
 * div inverts the divisor and reuses mul, and convertTo rescales between compatible units.
 */
using System;
using System.Collections.Generic;
namespace DruglibManaged
{
	[Serializable]
	public class UnitValue
	{
		public UnitValue(double value_, Unit unit_)
		{
			this.value = value_;
			this.unit = unit_;
		}

		public unsafe UnitValue(IntPtr uep)
		{
			// Reads a native value laid out as a double at offset 0, followed by the native Unit
			// at offset 8.
			global::UnitValue* ptr = (global::UnitValue*)uep.ToPointer();
			this.value = *(double*)ptr;
			this.unit = new Unit((global::Unit*)((byte*)ptr + 8));
		}

		public UnitValue(UnitValue rhs)
		{
			this.value = rhs.value;
			this.unit = rhs.unit;
		}

		public UnitValue()
		{
			this.value = 0.0;
			this.unit = new Unit();
		}

		// The product; an element of the other value that is compatible with one of this value's is expressed in it, so they cancel or combine
		// (one it cancels first: kg cancels the kg-1 of mg/kg, not the mg).
		public UnitValue mul(UnitValue uv)
		{
			double product = this.value * uv.value;
			List<UnitElement> elements = new List<UnitElement>();
			foreach (UnitElement e in this.unit.elements)
			{
				elements.Add(new UnitElement(e));
			}
			foreach (UnitElement o in uv.unit.elements)
			{
				UnitElement same = elements.Find(e => e.isCompatibleUnitType(o) && e.exponent * o.exponent < 0) ?? elements.Find(e => e.isCompatibleUnitType(o));
				if (same == null)
				{
					elements.Add(new UnitElement(o));
					continue;
				}
				// Rescales to the kept element's unit. For 2 min times 30 s-1, min is the
				// opposite-signed match, so the product 60 is multiplied by (1/60)^-1 to give
				// 3600. The exponents then sum to 0 and min is removed.
				product *= Math.Pow(o.scale() / same.scale(), o.exponent);
				same.exponent += o.exponent;
				if (same.exponent == 0)
				{
					elements.Remove(same);
				}
			}
			return new UnitValue(product, new Unit { elements = elements.ToArray() });
		}

		public UnitValue div(UnitValue uv)
		{
			Unit inverse = new Unit();
			foreach (UnitElement e in uv.unit.elements)
			{
				inverse.addElement(new UnitElement(e.unitType, e.prefix, -e.exponent));
			}
			// A zero divisor value makes 1.0 / uv.value infinite rather than throwing.
			return this.mul(new UnitValue(1.0 / uv.value, inverse));
		}

		public UnitValue convertTo(Unit u)
		{
			// Incompatible units throw an ArgumentException naming u, and no conversion is
			// attempted.
			if (!this.unit.compatibleWith(u))
			{
				throw new ArgumentException("Units are not compatible", nameof(u));
			}
			return new UnitValue(this.value * this.unit.scale() / u.scale(), u);
		}

		public double value;

		public Unit unit;
	}
}
