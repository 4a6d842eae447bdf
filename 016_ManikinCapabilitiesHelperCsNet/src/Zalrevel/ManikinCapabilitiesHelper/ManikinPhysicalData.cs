namespace Zalrevel.ManikinCapabilitiesHelper;

/// <summary>
/// Data relating to a manikin's physical size
/// </summary>
public struct ManikinPhysicalData
{
    /// <summary>
    /// The weight in kilograms
    /// </summary>
    public double weightKg;

    /// <summary>
    /// The age in years
    /// </summary>
    public double ageYear;

    /// <summary>
    /// The length in centimeters
    /// </summary>
    public int lengthCm;

    /// <summary>
    /// Whether the manikin is male or not
    /// </summary>
    public bool isMale;
}
