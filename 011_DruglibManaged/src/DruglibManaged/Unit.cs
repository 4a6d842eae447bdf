using System;
using System.Collections.Generic;
namespace DruglibManaged
{
	[Serializable]
	public class Unit
	{
		public Unit(Unit rhs)
		{
			// Shares the array with rhs. addElement swaps in a new array, so appending to either
			// leaves the other alone, but writes to elements[i] show in both.
			this.elements = rhs.elements;
		}

		public Unit(UnitElement ue)
		{
			UnitElement[] array = new UnitElement[1];
			this.elements = array;
			array[0] = ue;
		}

		public unsafe Unit(global::Unit* u)
		{
			// Native elements span first up to, not including, last; equal pointers give an empty
			// unit.
			this.elements = new UnitElement[u->last - u->first];
			for (int i = 0; i < this.elements.Length; i++)
			{
				this.elements[i] = new UnitElement(u->first + i);
			}
		}

		public Unit()
		{
			this.elements = new UnitElement[0];
		}

		public void addElement(UnitElement ue)
		{
			int count = this.elements.Length;
			UnitElement[] array = new UnitElement[count + 1];
			int i = 0;
			if (0 < count)
			{
				do
				{
					array[i] = this.elements[i];
					i++;
				}
				while (i < this.elements.Length);
			}
			// The new element always goes last, after a full copy of the old array.
			array[this.elements.Length] = ue;
			this.elements = array;
		}

		// A volume: litres, or a length cubed.
		public bool unitIsVolume()
		{
			return this.elements.Length == 1 && ((this.elements[0].unitType == UnitTypeEnum.UNIT_L && this.elements[0].exponent == 1) ||
				(this.elements[0].isLength() && this.elements[0].exponent == 3));
		}

		// Each element has one of the other unit's, of a compatible type and the same exponent.
		public bool compatibleWith(Unit u)
		{
			List<UnitElement> unmatched = new List<UnitElement>(u.elements);
			foreach (UnitElement e in this.elements)
			{
				UnitElement match = unmatched.Find(o => o.exponent == e.exponent && e.isCompatibleUnitType(o));
				if (match == null)
				{
					return false;
				}
				// Removing the match makes repeated elements each need their own partner: mg*mg
				// against mg fails.
				unmatched.Remove(match);
			}
			return unmatched.Count == 0;
		}

		// The unit's size in base units.
		internal double scale()
		{
			double factor = 1.0;
			foreach (UnitElement e in this.elements)
			{
				// A negative exponent divides: scale 0.01 at exponent -1 gives 100. An empty unit
				// gives 1.0.
				factor *= Math.Pow(e.scale(), e.exponent);
			}
			return factor;
		}

		// A single element of the kind, to the power 1 (013 tells weight, unit and mol doses apart).
		private bool isSingle(UnitTypeEnum type)
		{
			return this.elements.Length == 1 && this.elements[0].unitType == type && this.elements[0].exponent == 1;
		}

		public bool unitIsWeight()
		{
			return this.isSingle(UnitTypeEnum.UNIT_G);
		}

		public bool unitIsUnit()
		{
			return this.isSingle(UnitTypeEnum.UNIT_U) || this.isSingle(UnitTypeEnum.UNIT_IU);
		}

		public bool unitIsMol()
		{
			return this.isSingle(UnitTypeEnum.UNIT_MOL);
		}

		// The unit as the instructor shows it: "mg", "mg/ml", "mcg/kg/min", "m2".
		public override string ToString()
		{
			string text = "";
			foreach (UnitElement e in this.elements)
			{
				if (e.exponent > 0)
				{
					text += (text.Length > 0 ? "*" : "") + e.ToString();
				}
			}
			// Elements with exponent 0 are never printed. A unit with only negative exponents
			// begins with "/".
			foreach (UnitElement e in this.elements)
			{
				if (e.exponent < 0)
				{
					text += "/" + new UnitElement(e.unitType, e.prefix, -e.exponent).ToString();
				}
			}
			return text;
		}

		public UnitElement[] elements;
	}
}
