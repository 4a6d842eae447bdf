/*
 * Read-only drug ID, route, dose-and-unit text and seconds remaining.
 */
namespace InstructorApplication
{
    interface IDrugChanged
    {
        string DrugId { get; }
        string RouteId { get; }
        string DoseAndUnitSoFar { get; }
        int SecondsRemaining { get; }
    }
}
