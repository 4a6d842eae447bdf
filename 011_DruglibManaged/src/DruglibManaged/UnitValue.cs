using System;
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

		public double value;

		public Unit unit;
	}
}
