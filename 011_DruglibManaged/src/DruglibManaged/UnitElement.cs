using System;
namespace DruglibManaged
{
	[Serializable]
	public class UnitElement
	{
		public unsafe UnitElement(global::UnitElement* ue)
		{
			this.unitType = (UnitTypeEnum)(*(int*)((byte*)ue + 4));
			this.prefix = (UnitPrefix)(*(int*)ue);
			this.exponent = (int)(*(uint*)((byte*)ue + 8));
		}

		public UnitElement(UnitElement rhs)
		{
			this.unitType = rhs.unitType;
			this.prefix = rhs.prefix;
			this.exponent = rhs.exponent;
		}

		public UnitElement(UnitTypeEnum unitType_, UnitPrefix prefix_, int exponent_)
		{
			this.unitType = unitType_;
			this.prefix = prefix_;
			this.exponent = exponent_;
		}

		public UnitElement()
		{
			this.unitType = UnitTypeEnum.UNIT_NUMBER_OF;
			this.prefix = UnitPrefix.NONE;
			this.exponent = 1;
		}

		public unsafe global::UnitElement* asNative(global::UnitElement* e)
		{
			*(int*)e = (int)this.prefix;
			*(int*)((byte*)e + 4) = (int)this.unitType;
			*(int*)((byte*)e + 8) = this.exponent;
			return e;
		}

		// Types of one kind convert into each other (the native isCompatibleUnitType): time (s, min, h) and length (m, mile, inch, cm).
		internal bool isCompatibleUnitType(UnitElement ue)
		{
			return this.unitType == ue.unitType || (this.isTime() && ue.isTime()) || (this.isLength() && ue.isLength());
		}

		internal bool isTime()
		{
			return this.unitType >= UnitTypeEnum.UNIT_S && this.unitType <= UnitTypeEnum.UNIT_HR;
		}

		internal bool isLength()
		{
			return this.unitType >= UnitTypeEnum.UNIT_M && this.unitType <= UnitTypeEnum.UNIT_CM;
		}

		// The element's size in its kind's base unit (s, m, g, L, ...), to the power 1.
		internal double scale()
		{
			double factor;
			switch (this.unitType)
			{
			case UnitTypeEnum.UNIT_MIN: factor = 60.0; break;
			case UnitTypeEnum.UNIT_HR: factor = 3600.0; break;
			case UnitTypeEnum.UNIT_MIUS: factor = 1609.344; break;
			case UnitTypeEnum.UNIT_INCH: factor = 0.0254; break;
			case UnitTypeEnum.UNIT_CM: factor = 0.01; break;
			default: factor = 1.0; break;
			}
			return factor * Math.Pow(1000.0, (double)this.prefix);
		}

		private static readonly string[] prefixSymbols = { "n", "mc", "m", "", "k", "M", "G" };
		private static readonly string[] typeSymbols = { "g", "l", "s", "min", "h", "m", "mile", "inch", "cm", "mol", "IU", "U", "%", "g/pt" };

		// The element's symbol: prefix, unit and an exponent other than 1 ("ml", "mcg", "m2").
		public override string ToString()
		{
			return prefixSymbols[(int)this.prefix - (int)UnitPrefix.NANO] + typeSymbols[(int)this.unitType] + (this.exponent != 1 ? this.exponent.ToString() : "");
		}

		public UnitTypeEnum unitType;

		public UnitPrefix prefix;

		public int exponent;
	}
}
