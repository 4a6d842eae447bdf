namespace Zalrevel.ManikinCapabilitiesHelper;

/// <summary>
/// The compatibility statuses for ValidationResults
/// </summary>
/// <example>
/// ValidationResult.CompatibilityStatus = CompatibilityStatusEnum.ValueOutOfRange;
/// </example>
public enum CompatibilityStatusEnum
{
    /// <summary>
    /// Indicates that the item is compatible
    /// with the Manikin.
    /// </summary>
    Compatible,

    /// <summary>
    /// Indicates that the Manikin does not
    /// support the feature of this item.
    /// </summary>
    FeatureNotSupported,

    /// <summary>
    /// Indicates that the value of this item
    /// is not one of the supported choices from
    /// the Manikin.
    /// </summary>
    ValueNotAllowed,

    /// <summary>
    /// Indicates that the value of this item
    /// is not in the range supported by
    /// the Manikin
    /// </summary>
    ValueOutOfRange,

    /// <summary>
    /// Indicates that the value of this item
    /// is an expression.
    /// <para>Typically used in the case that
    /// the CompatibilityChecker does not
    /// support evaluating the expressions
    /// to determine compatibility</para>
    /// </summary>
    ValueIsExpression,

    /// <summary>
    /// Indicates that the value of this item
    /// is in ver5 (aes 1.6.2 and up) expression syntax
    /// <para>Typically used in the case that
    /// the CompatibilityChecker does not
    /// support evaluating the expressions
    /// to determine compatibility</para>
    /// </summary>
    ValueIsVer5Expression,

    /// <summary>
    /// Indicates the item is compatible because
    /// the item is optional and the Manikin
    /// does not support the item's feature
    /// </summary>
    CompatibleButOptional,

    /// <summary>
    /// Indicates the item is compatible because
    /// the item is optional and the Manikin
    /// does not support the value's feature
    /// </summary>
    CompatibleButOptionalValue,
};
