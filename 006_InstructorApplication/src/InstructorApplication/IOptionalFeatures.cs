/*
 * Implementers refresh their GUI after optional features change.
 */
namespace InstructorApplication
{
    interface IOptionalFeatures
    {
        void UpdateGUIDueToFeatureChange();
    }
}
