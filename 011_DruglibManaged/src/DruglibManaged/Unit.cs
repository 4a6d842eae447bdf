using System;
namespace DruglibManaged
{
	[Serializable]
	public class Unit
	{
		public Unit(Unit rhs)
		{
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
			int num = this.elements.Length;
			UnitElement[] array = new UnitElement[num + 1];
			int num2 = 0;
			if (0 < num)
			{
				do
				{
					array[num2] = this.elements[num2];
					num2++;
				}
				while (num2 < this.elements.Length);
			}
			array[this.elements.Length] = ue;
			this.elements = array;
		}

		public UnitElement[] elements;
	}
}
