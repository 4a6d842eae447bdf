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

		public UnitTypeEnum unitType;

		public UnitPrefix prefix;

		public int exponent;
	}
}
