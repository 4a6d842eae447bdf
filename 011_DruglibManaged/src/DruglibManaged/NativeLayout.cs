// The native drug library's layouts that DruglibManaged's pointer constructors read and write
// (UnitElement.asNative, UnitElement(UnitElement*), UnitValue(IntPtr)): plain structs, same field order.

public struct UnitElement
{
	public int prefix;

	public int unitType;

	public int exponent;
}

/// <summary>A std::vector of UnitElement: first, last and end of storage.</summary>
public unsafe struct Unit
{
	public UnitElement* first;

	public UnitElement* last;

	public UnitElement* end;
}

/// <summary>A value (offset 0) followed by its Unit (offset 8).</summary>
public struct UnitValue
{
	public double value;

	public Unit unit;
}
